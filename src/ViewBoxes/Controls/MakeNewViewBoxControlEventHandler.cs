/*
 * Declares a delegate that builds a ViewBoxControl for a view box and its region control.
 */
using System.Windows.Forms;
using System.Security.Permissions;

namespace ViewBoxes.Controls
{
    public delegate ViewBoxControl MakeNewViewBoxControlEventHandler(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl);
}
