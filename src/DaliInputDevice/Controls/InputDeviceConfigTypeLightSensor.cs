/*
 * Edits a light sensor's configuration word through three drop-down lists and keeps it packed into
 * one ushort. Bits 0-2 select the delta step, bits 3-8 the minimum send time and bits 9-13 the
 * maximum send time. Each list item's value is its own index, so a field value maps straight to a
 * selection. ConfigurationId reads the word back from the current selections and writes it by
 * selecting items. The self flag keeps those programmatic selections from raising
 * OnConfigurationIdChange, so only a user's change in a list raises it.
 */
using System;
using System.Windows.Forms;
using System.Resources;
namespace DaliInputDevice.Controls
{
    public partial class InputDeviceConfigTypeLightSensor : UserControl
    {
        #region internal vars

        /// <summary>
        /// True while the code itself changes selections in the constructor or the ConfigurationId
        /// setter, so comboBox_SelectedIndexChanged ignores those changes and raises no event.
        /// </summary>
        private bool self = false;

        #endregion

        #region constructors

        public InputDeviceConfigTypeLightSensor()
        {
            InitializeComponent();

            // comboBox Delta
            Common.Controls.BoxDataList list = null;
            string Text;
            double con_indi;
            self = true;

            list = new Common.Controls.BoxDataList();
            for (int i = 0; i < 8; i++)
            {
                // Index i shows 3 + 3i percent, so the eight entries run 3 %, 6 % up to 24 %. Only
                // the index goes into the word.
                con_indi = 3 + i * 3;
                Text = System.Convert.ToString(con_indi) + " %";
                list.Add(Text, i);
            }
            comboBox_Delta.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_Delta.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_Delta.DataSource = list.lst;
            comboBox_Delta.SelectedValue = 0;

            // comboBox Min Sending Time
            list = new Common.Controls.BoxDataList();
            for (int i = 0; i < 64; i++)
            {
                // Steps are a quarter second: index 5 shows 1.25 s and index 63 shows 15.75 s.
                con_indi =i/(double)4;
                Text = System.Convert.ToString(con_indi) + " s";
                list.Add(Text, i);
            }
            comboBox_MinSendTime.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_MinSendTime.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_MinSendTime.DataSource = list.lst;
            comboBox_MinSendTime.SelectedValue = 0;

            // comboBox Max Sending Time
            list = new Common.Controls.BoxDataList();
            for (int i = 0; i < 32; i++)
            {
                // Steps are five seconds, from 0 s at index 0 to 155 s at index 31.
                con_indi = i * 5;
                Text = System.Convert.ToString(con_indi) + " s";
                list.Add(Text, i);
            }
            comboBox_MaxSendTime.ValueMember = Common.Controls.BoxData.ValueMember;
            comboBox_MaxSendTime.DisplayMember = Common.Controls.BoxData.DisplayMember;
            comboBox_MaxSendTime.DataSource = list.lst;
            comboBox_MaxSendTime.SelectedValue = 0;

            self = false;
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
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Selects index 0 in all three lists. It raises no OnConfigurationIdChange because the
        /// ConfigurationId setter sets self.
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
                return GetActualValues();
            }
            set
            {
                self = true;

                // Each mask matches its list size (8, 64 and 32 entries), so every field value
                // names an existing item, and bits 14-15 are dropped. For example, 1570 gives
                // delta 2 (9 %), min 4 (1 s) and max 3 (15 s).
                comboBox_Delta.SelectedValue = value & 0x07;
                comboBox_MinSendTime.SelectedValue = (value >> 3) & 0x3F;
                comboBox_MaxSendTime.SelectedValue = (value >> 9) & 0x1F;

                self = false;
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




        ushort GetActualValues()
        {
            int delta = 0;
            int minSendTime = 0;
            int maxSendTime = 0;

            try
            {
                // If a cast throws, the empty catch leaves that field and the ones after it at 0.
                delta = (int)comboBox_Delta.SelectedValue;
                minSendTime = (int)comboBox_MinSendTime.SelectedValue;
                maxSendTime = (int)comboBox_MaxSendTime.SelectedValue;
            }
            catch { }
            // For example, delta 2, min 4 and max 3 give 2 | 32 | 1536 = 1570.
            return (ushort)((ushort)delta | (ushort)(minSendTime << 3) | (ushort)(maxSendTime << 9));
        }

        #region changed events

        void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (self) return;
            ushort wert = GetActualValues();
            // Writes the word back under self, which reselects the same items without re-entering
            // this handler. It then passes the word to subscribers.
            ConfigurationId = wert;
            if (m_OnConfigurationIdChange != null) m_OnConfigurationIdChange(wert);
        }

        #endregion

        #endregion

        #region Invoke Delegate delegate
        private delegate void TypeDlgVisible(bool flag);

        /// <summary>
        /// When called from another thread, the Visible change goes to the control's UI thread
        /// through Invoke, which waits until it has run.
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
