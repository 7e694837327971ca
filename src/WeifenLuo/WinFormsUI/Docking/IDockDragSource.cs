/*
 * Declares internal drag interfaces: IDragSource exposes the dragged control, and IDockDragSource
 * adds starting a drag at a mouse point, validity checks, floating, and two DockTo overloads for a
 * pane or a panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    internal interface IDragSource
    {
        Control DragControl { get; }
    }

    internal interface IDockDragSource : IDragSource
    {
        Rectangle BeginDrag(Point ptMouse);

        bool IsDockStateValid(DockState dockState);

        bool CanDockTo(DockPane pane);
        void FloatAt(Rectangle floatWindowBounds);
        void DockTo(DockPane pane, DockStyle dockStyle, int contentIndex);
        void DockTo(DockPanel panel, DockStyle dockStyle);
    }
}
