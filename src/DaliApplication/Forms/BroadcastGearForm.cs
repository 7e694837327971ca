/*
 * Edits the four broadcastEvgPort flags of the application's default parameters. Load copies the
 * flags into check boxes and enables ports C and D only when DaliUnitPortSize covers them. OK
 * writes back through ValidWert, and only for enabled boxes, so a port the unit lacks keeps its
 * stored value. SetData must be called before showing; without an application or default
 * parameters, OK writes nothing.
 */
using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Sets per port whether its control gear is driven by broadcast (broadcastEvgPort_A..D of the
    /// default parameters). Ports the unit does not have stay disabled.
    /// </summary>
    public partial class BroadcastGearForm : Form
    {
        private AppApplication application;

        public BroadcastGearForm()
        {
            InitializeComponent();
        }

        public void SetData(AppApplication parApplication)
        {
            application = parApplication;
        }

        private void BroadcastGearForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_BroadcastPorts");
            checkBox_PortA.Text = Resource.GetString("IDS_P_BroadcastEvgPort_A");
            checkBox_PortB.Text = Resource.GetString("IDS_P_BroadcastEvgPort_B");
            checkBox_PortC.Text = Resource.GetString("IDS_P_BroadcastEvgPort_C");
            checkBox_PortD.Text = Resource.GetString("IDS_P_BroadcastEvgPort_D");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            // Texts are set first so that they appear even without data.
            if (application == null || application.defaultParameter == null) return;
            AppDefaultParameter p = application.defaultParameter;
            checkBox_PortA.Checked = p.broadcastEvgPort_A.Wert;
            checkBox_PortB.Checked = p.broadcastEvgPort_B.Wert;
            checkBox_PortC.Checked = p.broadcastEvgPort_C.Wert;
            checkBox_PortD.Checked = p.broadcastEvgPort_D.Wert;
            // A port size of 2 disables C and D; a size of 3 disables only D.
            checkBox_PortC.Enabled = application.DaliUnitPortSize >= 3;
            checkBox_PortD.Enabled = application.DaliUnitPortSize >= 4;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (application != null && application.defaultParameter != null)
            {
                AppDefaultParameter p = application.defaultParameter;
                // A and B are always written back.
                p.broadcastEvgPort_A.ValidWert = checkBox_PortA.Checked;
                p.broadcastEvgPort_B.ValidWert = checkBox_PortB.Checked;
                // Disabled ports are left as stored.
                if (checkBox_PortC.Enabled) p.broadcastEvgPort_C.ValidWert = checkBox_PortC.Checked;
                if (checkBox_PortD.Enabled) p.broadcastEvgPort_D.ValidWert = checkBox_PortD.Checked;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
