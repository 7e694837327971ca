/*
 * Shows configuration-change messages in a label: a caller hands over the container with SetData,
 * and the Load handler joins its entries into one text, so SetData must run before the form is
 * shown.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Common.Controls;

namespace KNX_BAOS.Forms
{
    /// <summary>
    /// Zeigt Informationen zu Konfigurationsänderungen an.
    /// </summary>
    public partial class KnxBaosChangeInfoForm : Form
    {
        /// <summary>
        /// Stays null unless SetData is called; the label then shows empty text.
        /// </summary>
        private Common.StringContainer logChanges;


        /// <summary>
        /// Standard-Konstruktor.
        /// </summary>
        public KnxBaosChangeInfoForm()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Übernimmt Informationen zu Konfigurationsänderungen.
        /// </summary>
        /// <param name="parLogChanges">Container mit mit Informationen zu Konfigurationsänderungen</param>
        public void SetData(Common.StringContainer parLogChanges)
        {
            this.logChanges = parLogChanges;
        }


        private void KnxBaosChangeInfoForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed "Close" caption with the resource text.
            this.btn_Close.Text = Common.Resource.GetString("IDS_B_Close");
            
            StringBuilder sb = new StringBuilder();

            if (this.logChanges != null)
            {
                for (int i = 0; i < this.logChanges.Count; i++)
                {
                    // A newline goes only between entries, so three entries give two line breaks
                    // and none trailing.
                    if (i > 0)
                        sb.Append(Environment.NewLine);
                    sb.Append(this.logChanges[i]);  
                }
            }

            this.labelControl_Info.Text = sb.ToString();
        }


        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
