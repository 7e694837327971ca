/*
 * Declares the delegate types for deleting a view box, drag-and-drop copying, supplying a context
 * menu for a line between two boxes, and selecting an element.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using Common;

namespace ViewBoxes.Controls
{
    /// <summary>
    /// The delete and drag-over handlers return bool, giving the raiser an answer back.
    /// </summary>
    public delegate bool DeleteViewBoxEventHandler(ViewBox viewBox, ViewBoxRegion viewBoxRegion);
    public delegate bool DragOverCopyEventHandler(DragElemenCarrier item, DragEventArgs e);
    public delegate void DropCopyEventHandler(DragElemenCarrier item, Point position);
    public delegate ContextMenuStrip ProvideLineContectMenuStripHandler(ViewBox parStartBox, ViewBox parEndBox);
    public delegate void SelectElementEventHandler(ViewBoxRegionControl source, Element element);

    //******************************************************************************************************
}
