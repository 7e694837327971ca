using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Knx.Panels
{
    /// <summary>
    /// Panel which contains the KNX monitor
    /// </summary>
    public partial class Panel_Knx : ToolWindow
    {
        /// <summary>
        /// Construktor
        /// </summary>
        public Panel_Knx()
        {
            // Any exception from InitializeComponent is swallowed, so the panel may appear without
            // its monitor control.
            try
            {
                this.InitializeComponent();
            }
            catch
            {
            }
        }
        #region Events

        #region Form Load Event
        /// <summary>
        /// Load event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event data</param>
        private void PanelProperty_Load(object sender, EventArgs e)
        {
            // Overrides the designer titles ("Properties") when the panel loads. Until then, the
            // designer text shows.
            try
            {
                this.TabText = "KNX Monitor";
                this.Text = "KNX Monitor";
            }
            catch
            {
            }
        }
        #endregion
        #endregion
    }
}
