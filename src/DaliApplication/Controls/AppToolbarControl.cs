using System.Windows.Forms;
using Common.Controls;

namespace DaliApplication.Controls
{
    /// <summary>
    /// Tool bar of a panel: shows the tool-bar entries of the control menu it is given.
    /// </summary>
    public class AppToolbarControl : UserControl
    {
        private readonly ToolStrip toolStrip = new ToolStrip();

        public AppToolbarControl()
        {
            toolStrip.Dock = DockStyle.Fill;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(toolStrip);
        }

        public void SetControlMenu(ControlMenu parControlMenu)
        {
            toolStrip.Items.Clear();
            if (parControlMenu != null)
            {
                parControlMenu.UseToolBar(toolStrip);
            }
        }
    }
}
