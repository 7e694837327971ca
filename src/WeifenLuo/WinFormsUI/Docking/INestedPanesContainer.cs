/*
 * Declares a read-only view of a container of nested panes: its dock state, float flag, displaying
 * rectangle and pane collections.
 */
using System.Drawing;

namespace WeifenLuo.WinFormsUI.Docking
{
    public interface INestedPanesContainer
    {
        DockState DockState { get; }
        bool IsFloat { get; }
        Rectangle DisplayingRectangle { get; }
        NestedPaneCollection NestedPanes { get; }
        VisibleNestedPaneCollection VisibleNestedPanes { get; }
    }
}
