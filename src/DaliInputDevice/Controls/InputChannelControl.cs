using System.Windows.Forms;
using Common;
using DaliCommunication;

namespace DaliInputDevice.Controls
{
    /// <summary>
    /// Detail panel for the input channel selected in the channel list; it shows the channel's title.
    /// </summary>
    public partial class InputChannelControl : UserControl
    {
        InputChannel inputChannel;
        DaliPortContainer daliPortContainer;

        public InputChannel InputChannel
        {
            get { return inputChannel; }
            set
            {
                inputChannel = value;
                label_Titel.Text = (inputChannel != null) ? inputChannel.ToString() : "";
            }
        }

        public DaliPortContainer DaliPortContainer
        {
            get { return daliPortContainer; }
            set { daliPortContainer = value; }
        }

        public InputChannelControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the selected channel; no selection or another element hides the panel.
        /// </summary>
        public void Container_OnSelectionChange(Element element)
        {
            InputChannel = element as InputChannel;
            Visible = (inputChannel != null);
        }
    }
}
