/*
 * Lets the user edit three stored options and writes them back only on OK. Load copies
 * backgroundLight, showOnlyEditDevies and blinkBackground from Common.Options.PropOptionData into
 * a radio group and two check boxes. button_OK_Click stores the state of the controls through each
 * option's ValidWert, then closes with DialogResult.OK. Cancel has DialogResult.Cancel set in the
 * designer, so closing that way leaves the options as they were. The first check box's text
 * depends on the selected radio button and is refreshed on Load and on every radio click.
 */
#region Using Directives

using System;
using System.Data;
using System.Text;
using System.Windows.Forms;


using Common;

#endregion

namespace DaliApplication.Forms
{
    public partial class NamingGearOptionForm : Form
    {
        public NamingGearOptionForm()
        {
            InitializeComponent();
        }

        private void NamingGearOptionForm_Load(object sender, EventArgs e)
        {
            // dialog content
            this.Text = Common.Resource.GetString("IDS_LP_LocalisationGearOptions");
            this.groupBox_BackgroundLight.Text = Common.Resource.GetString("IDS_L_BackgroundLight");
            this.checkBox_BlinkBackground.Text = Common.Resource.GetString("IDS_L_BackgroundLightSelect");

            // A stored 0 selects Off and a stored 1 selects Minimum level. Any other byte, such as
            // 2 or 5, falls to On. Because OK writes 2 for On, a stored 5 is saved back as 2 after
            // OK.
            switch (Common.Options.PropOptionData.GetOptionByte("backgroundLight"))
            {
                case 0:
                    this.radioButton_Off.Checked = true;
                    break;
                case 1:
                    this.radioButton_MinLevel.Checked = true;
                    break;
                default:
                    this.radioButton_On.Checked = true;
                    break;
            }

            // Runs after the switch so the check box text matches the radio button just selected.
            this.UpdateShowOnlyEditDeviesText();
            if (Common.Options.PropOptionData.GetOptionBool("showOnlyEditDevies"))
                this.checkBox_ShowNotEditDevies.Checked = true;
            // The check box is the inverse of the option: a stored true leaves it unchecked and a
            // stored false checks it. button_OK_Click applies the same inversion when saving.
            if (Common.Options.PropOptionData.GetOptionBool("blinkBackground"))
                this.checkBox_BlinkBackground.Checked = false;
            else
                this.checkBox_BlinkBackground.Checked = true;
        }

        private void NamingGearOptionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            this.UpdateShowOnlyEditDeviesText();
        }

        private void UpdateShowOnlyEditDeviesText()
        {
            // Only On chooses the LocalizedGearOff text. Minimum level and Off both show
            // LocalizedGearOn.
            if (this.radioButton_On.Checked)
                this.checkBox_ShowNotEditDevies.Text = Common.Resource.GetString("IDS_L_LocalizedGearOff");
            else
                this.checkBox_ShowNotEditDevies.Text = Common.Resource.GetString("IDS_L_LocalizedGearOn");
        }

        public void SetData()
        {
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Writes 0, 1 or 2, which the Load switch maps back to the same radio button.
            if (this.radioButton_Off.Checked)
                Common.Options.PropOptionData.backgroundLight.ValidWert = 0;
            else if (this.radioButton_MinLevel.Checked)
                Common.Options.PropOptionData.backgroundLight.ValidWert = 1;
            else
                Common.Options.PropOptionData.backgroundLight.ValidWert = 2;

            // show only edit devies
            if (this.checkBox_ShowNotEditDevies.Checked)
                Common.Options.PropOptionData.showOnlyEditDevies.ValidWert = true;
            else
                Common.Options.PropOptionData.showOnlyEditDevies.ValidWert = false;

            // blink background
            if (this.checkBox_BlinkBackground.Checked)
                Common.Options.PropOptionData.blinkBackground.ValidWert = false;
            else
                Common.Options.PropOptionData.blinkBackground.ValidWert = true;

            // Setting DialogResult before Close lets the caller of ShowDialog see OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
