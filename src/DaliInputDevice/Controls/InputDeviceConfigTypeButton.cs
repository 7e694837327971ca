/*
 * Turns eight check boxes into two 16-bit values. ConfigurationFeature is passed to each box's
 * SetEnabled, and ConfigurationId is read and written through each box's GetField and SetField,
 * each box using its own index from 0 to 7. A click on any box rebuilds ConfigurationId and passes
 * it to OnConfigurationIdChange subscribers.
 */
using System;
using System.Windows.Forms;

using Common.Controls;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceConfigTypeButton : UserControl
    {
        public InputDeviceConfigTypeButton()
        {
            InitializeComponent();
        }

        #region Public Property
        /// <summary>
        /// Write-only. Every box gets the whole value plus its own index, so how the value is split
        /// across boxes is decided inside CheckBoxField.
        /// </summary>
        public ushort ConfigurationFeature
        {
            set
            {
                check_ButtonSelect_0.SetEnabled(value, 0);
                check_ButtonSelect_1.SetEnabled(value, 1);
                check_ButtonSelect_2.SetEnabled(value, 2);
                check_ButtonSelect_3.SetEnabled(value, 3);
                check_ButtonSelect_4.SetEnabled(value, 4);
                check_ButtonSelect_5.SetEnabled(value, 5);
                check_ButtonSelect_6.SetEnabled(value, 6);
                check_ButtonSelect_7.SetEnabled(value, 7);
            }
        }

        public ushort ConfigurationId
        {
            get 
            {
                // Starts at zero and passes the same accumulator by reference through all eight
                // boxes. The final cast keeps only the low 16 bits of the uint.
                uint temp = 0;
                check_ButtonSelect_0.GetField(ref temp, 0);
                check_ButtonSelect_1.GetField(ref temp, 1);
                check_ButtonSelect_2.GetField(ref temp, 2);
                check_ButtonSelect_3.GetField(ref temp, 3);
                check_ButtonSelect_4.GetField(ref temp, 4);
                check_ButtonSelect_5.GetField(ref temp, 5); 
                check_ButtonSelect_6.GetField(ref temp, 6);
                check_ButtonSelect_7.GetField(ref temp, 7);
                return (ushort)temp;
            }
            // Raises no event itself, because OnConfigurationIdChange is raised only from the
            // Click handler.
            set
            {
                check_ButtonSelect_0.SetField(value, 0);
                check_ButtonSelect_1.SetField(value, 1);
                check_ButtonSelect_2.SetField(value, 2);
                check_ButtonSelect_3.SetField(value, 3);
                check_ButtonSelect_4.SetField(value, 4);
                check_ButtonSelect_5.SetField(value, 5); 
                check_ButtonSelect_6.SetField(value, 6);
                check_ButtonSelect_7.SetField(value, 7);
            }
        }

        public bool SaveVisible
        {
            get { return Visible; }
            set { VisibleText(value); }
        }

        #endregion

        #region Private Method

        private delegate void TypeDlgVisible(bool flag);
        /// <summary>
        /// Off the UI thread, Invoke runs DlgVisible on the control's thread and blocks until it
        /// returns. The return then keeps it from also running on the caller's thread.
        /// </summary>
        private void VisibleText(bool flag)
        {
            if (this.InvokeRequired)
            {
                TypeDlgVisible id = new TypeDlgVisible(DlgVisible);
                this.Invoke(id, new object[] { flag });
                return;
            }
            DlgVisible(flag);
        }

        private void DlgVisible(bool flag)
        {
            this.Visible = flag;
        }
        #endregion

        #region Public Event
        private event ConfigurationIdChangeEventHandler m_OnConfigurationIdChange;
        public event ConfigurationIdChangeEventHandler OnConfigurationIdChange
        {
            add { m_OnConfigurationIdChange += value; }
            remove { m_OnConfigurationIdChange -= value; }
        }
        #endregion

        #region Public Method
        public void Clear()
        {
            ConfigurationFeature = 0;
            ConfigurationId      = 0;
        }
        #endregion

        #region Controller Event
        private void check_ButtonSelect_Click(object sender, EventArgs e)
        {
            // Fires on every click and carries the value rebuilt from all eight boxes, not just
            // the clicked one. If nothing is subscribed, nothing happens.
            if (m_OnConfigurationIdChange != null)
            {
                m_OnConfigurationIdChange(ConfigurationId);
            }
        }
        #endregion
    }
}
