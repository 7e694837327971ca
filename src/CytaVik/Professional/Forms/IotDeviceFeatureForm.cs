/*
 * Dialog that hosts an AboutPage_DeviceFeatureIot page. SetData passes the unit and connection
 * mode on to that page, and each close of the form calls Terminate on it.
 */
using Common.Controls;
using System;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    public partial class IotDeviceFeatureForm : Form
    {
        #region Constructors

        public IotDeviceFeatureForm()
        {
            InitializeComponent();
        }
        #endregion


        #region Properties
        #endregion

        #region Eventhandler

        private void IotDeviceFeatureForm_Load(object sender, EventArgs e)
        {
        }

        private void IotDeviceFeatureForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler runs on every close, whether through the Close button or the Cancel
            // key.
            aboutPage_DeviceFeatureIot.Terminate();
        }

        public void SetData(DaliCommunication.DaliUnit_Base parDaliUnit, AboutPage_DeviceFeatureIot.TypeConnectionMode parConnectionMode)
        {
            aboutPage_DeviceFeatureIot.SetData(parDaliUnit, parConnectionMode);
        }

        private void btn_Remove_Click(object sender, EventArgs e)
        {
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
