using System.Windows.Forms;
using Common;
using Common.Controls;

namespace DaliApplication.Controls
{
    /// <summary>
    /// Tool bar above the project trees: shows the menu of the node last selected or focused in
    /// either tree.
    /// </summary>
    public class AppTreeToolbarControl : UserControl
    {
        private readonly ToolStrip toolStrip = new ToolStrip();

        public AppTreeToolbarControl()
        {
            toolStrip.Dock = DockStyle.Fill;
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            Controls.Add(toolStrip);
        }

        public void TreeSelectionChangeEventHandlerWithTag(Element element, object tag, TreeNode node)
        {
            toolStrip.Items.Clear();
            NodeTagInfo info = node?.Tag as NodeTagInfo;
            if (info != null)
            {
                info.BuildMenuList();
                info.ControlMenu.UseToolBar(toolStrip);
            }
        }
    }
}
