/*
 * Edits a PIR sensor's configuration word, but only its low byte, the dead time in seconds, can be
 * changed through the byte input control. The high byte is kept as last written through
 * ConfigurationId and is returned unchanged. ConfigurationFeature carries the allowed dead-time
 * range, with the minimum in its high byte and the maximum in its low byte, and it only updates
 * the range label. Changing the dead-time value, or pressing Enter in it, raises
 * OnConfigurationIdChange with the recombined word.
 */
using System;
using System.Windows.Forms;
using System.Resources;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceConfigTypePir : UserControl
    {
        #region internal vars

        /// <summary>
        /// Holds the last word given to ConfigurationId. The getter reads back only its high byte.
        /// </summary>
        private UInt16 configurationId = 0x0000;
        #endregion

        #region constructors

        public InputDeviceConfigTypePir()
        {
            InitializeComponent();
        }
        #endregion

        #region publics

        #region event

        event ConfigurationIdChangeEventHandler m_OnConfigurationIdChange;

        public event ConfigurationIdChangeEventHandler OnConfigurationIdChange
        {
            add { m_OnConfigurationIdChange += value; }
            remove { m_OnConfigurationIdChange -= value; }
        }
        #endregion

        #region properties

        public ushort ConfigurationFeature
        {
            set
            {
                // A feature value of zero means no range is given, so the label is hidden.
                if(value != 0x00)
                {
                    byte deadTimeMin = (byte)(value >> 8);
                    byte deadTimeMax = (byte)(value & 0xff);
                    // A minimum of 0 is shown as 1: 0x003C shows "1 - 60 s", while 0x0A3C shows
                    // "10 - 60 s".
                    if(deadTimeMin == 0x00)
                    {
                        label_PirDeadTimeRange.Text = "1 - " + deadTimeMax.ToString() + " s";
                    }
                    else
                    {
                        label_PirDeadTimeRange.Text = deadTimeMin.ToString() + " - " + deadTimeMax.ToString() +  " s";
                    }
                    label_PirDeadTimeRange.SetVisible(true);
                }
                else
                {
                    label_PirDeadTimeRange.SetVisible(false);
                }
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Hides the range label and sets the stored word and the dead time to 0.
        /// </summary>
        public void Clear()
        {
            ConfigurationFeature = 0;
            ConfigurationId = 0;
        }

        #region property ConfigurationId

        public ushort ConfigurationId
        {
            get
            {
                // For example, a stored word of 0x1205 with the control holding 30 returns 0x121E.
                return (ushort)((configurationId & 0xFF00) | byteControl_PirDeadTime.Wert);
            }
            set
            {
                configurationId = value;
                // The high byte stays in configurationId, and only the low byte goes to the input
                // control.
                byteControl_PirDeadTime.Wert = (byte)(configurationId & 0xFF);
            }
        }
        #endregion

        #region property SaveVisible

        public bool SaveVisible
        {
            get { return Visible; }
            set { VisibleText(value); }
        }
        #endregion

        #region changed events

        /// <summary>
        /// Both handlers report the recombined word from the ConfigurationId getter, not just the
        /// new byte.
        /// </summary>
        private void byteControl_PirDeadTime_OnKeyEnter(object sender)
        {
            if (m_OnConfigurationIdChange != null) m_OnConfigurationIdChange(ConfigurationId);
        }

        private void byteControl_PirDeadTime_OnWertChange(object sender, byte wert)
        {
            if (m_OnConfigurationIdChange != null) m_OnConfigurationIdChange(ConfigurationId);
        }
        #endregion

        #endregion

        #region Invoke Delegate delegate
        private delegate void TypeDlgVisible(bool flag);

        /// <summary>
        /// When called from another thread, the Visible change goes to the UI thread through
        /// Invoke.
        /// </summary>
        private void VisibleText(bool flag)
        {
            if (this.InvokeRequired)
            {
                TypeDlgVisible d = new TypeDlgVisible(DlgVisible);
                this.Invoke(d, new object[1] { flag });
            }
            else
            {
                DlgVisible(flag);
            }
        }

        private void DlgVisible(bool flag)
        {
            Visible = flag;
        }
        #endregion


        #endregion

    }
}
