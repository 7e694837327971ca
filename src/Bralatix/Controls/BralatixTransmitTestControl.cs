/*
 * Moves script lines between one editor, which fills the control, and a BralatixData object.
 * Assigning BralatixData copies its source lines into the editor and processes them, and
 * StoreBralatixSourceText passes the editor's lines back through SetBralatixSourcen. Both do
 * nothing while no data is assigned.
 */
using System.Windows.Forms;
using DaliCommunication;

namespace Bralatix.Controls
{
    /// <summary>
    /// Page of the Bralatix data panel that shows the script of the Bralatix data in the script
    /// editor and writes the edited lines back.
    /// </summary>
    public class BralatixTransmitTestControl : UserControl
    {
        private BralatixEditControl bralatixEditControl;
        private BralatixData bralatixData;

        public DaliUnit_BaseExtended DaliUnit { get; set; }

        public BralatixData BralatixData
        {
            get { return bralatixData; }
            set
            {
                bralatixData = value;
                // Assigning the property reloads the editor at once, so edits not yet stored are
                // replaced.
                UpdateBralatixSourceText();
            }
        }

        public BralatixTransmitTestControl()
        {
            bralatixEditControl = new BralatixEditControl();
            bralatixEditControl.Dock = DockStyle.Fill;
            Controls.Add(bralatixEditControl);
        }

        public void UpdateBralatixSourceText()
        {
            if (bralatixData != null)
            {
                // ToArray gives the editor a copy, so the list in bralatixData changes only when
                // StoreBralatixSourceText runs.
                bralatixEditControl.BralatixSourceText = bralatixData.bralatixSourceText.ToArray();
                bralatixEditControl.ProcessAllLines();
            }
        }

        public void StoreBralatixSourceText()
        {
            if (bralatixData != null)
            {
                bralatixData.SetBralatixSourcen(bralatixEditControl.BralatixSourceText);
            }
        }
    }
}
