/*
 * Maps eight check boxes, shown under the "Encoder" heading, onto two 16-bit values by handing
 * each box its index from 0 to 7. ConfigurationFeature feeds SetEnabled, and ConfigurationId goes
 * through GetField and SetField. Every box's Click leads to one handler that reports the rebuilt
 * ConfigurationId to OnConfigurationIdChange subscribers.
 */
using System;
using System.Windows.Forms;

using Common.Controls;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceConfigTypeEncoder : UserControl
    {
        public InputDeviceConfigTypeEncoder()
        {
            InitializeComponent();
        }

        #region Public Property
        /// <summary>
        /// Has no getter. Each box receives the full value and its index, and which part of the
        /// value it uses is left to CheckBoxField.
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
                // The accumulator begins at zero and each box adds to it through the ref argument
                // in turn. Casting to ushort drops any bits above 16.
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
            // Setting the value from code raises nothing, because only check_ButtonSelect_Click
            // raises OnConfigurationIdChange.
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
        /// Invoke is synchronous, so a worker thread waits here until Visible has changed on the UI
        /// thread. Without the return, DlgVisible would run again on the wrong thread.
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
            // The argument is the whole value read back from all eight boxes. If there are no
            // subscribers, the click is ignored.
            if (m_OnConfigurationIdChange != null)
            {
                m_OnConfigurationIdChange(ConfigurationId);
            }
        }
        #endregion
    }
}
