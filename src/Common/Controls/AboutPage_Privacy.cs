/*
 * Shows a privacy document read-only from an RTF file, with a button to print it. Load uses
 * PrivacyFile if it was set, otherwise a fixed file in a Doc folder next to the executable, and
 * removes the page when that file does not exist.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Common.Controls {
    public partial class AboutPage_Privacy : AboutPage_Base {
        /// <summary>
        /// Empty means Load fills in the default path.
        /// </summary>
        private string privacyFile = string.Empty;

        public string PrivacyFile {
            get { return privacyFile; }
            set { privacyFile = value; }
        }

        public AboutPage_Privacy() {
            try {
                InitializeComponent();
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Exceptions anywhere in loading are ignored. When the file is missing, RemovePage is
        /// called, but the tab text and button caption are still set afterwards.
        /// </summary>
        private void AboutPage_Privacy_Load( object sender, EventArgs e ) {
            try {
                string strDirectory = string.Empty;

                if( privacyFile.Length == 0 ) {
                    strDirectory = System.IO.Path.GetDirectoryName( System.Windows.Forms.Application.ExecutablePath );
                    strDirectory = System.IO.Path.Combine( strDirectory, "Doc" );
                    privacyFile = System.IO.Path.Combine( strDirectory, "Calvarix Privacy Information English.rtf" );
                }

                if( System.IO.File.Exists( privacyFile ) == false ) {
                    RemovePage();
                } else {
                    richTextBox_EULA.LoadFile( privacyFile );
                }

                Text = GetTabText();
                printEula.Text = Resource.GetString( "IDS_Print" );
            } catch( Exception ) {
            }
        }

        /// <summary>
        /// Prints the rich text into a new PrintDocument only when the dialog returns OK; errors
        /// are ignored.
        /// </summary>
        private void OnPrintEulaPressed( object sender, EventArgs e ) {
            try {
                PrintDialog pd = new PrintDialog();
                pd.Document = new System.Drawing.Printing.PrintDocument();
                pd.UseEXDialog = true;

                if( DialogResult.OK == pd.ShowDialog() ) {
                    richTextBox_EULA.PrintRichTextContents( pd.Document );
                }
            } catch( Exception ) {
            }
        }

        public override string GetTabText() {
            return "Privacy";
        }
    }
}
