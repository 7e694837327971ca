/*
 * Raises a MouseUp callback when the left or right mouse button is released over one given
 * control. Once registered as an application message filter, it sees each message before dispatch,
 * matches the message's window handle to the control and builds a MouseEventArgs from the message.
 */
using System.Windows.Forms;

#pragma warning disable IDE1006, CA1416, CA1050, CS0169, CS0659
namespace Common.Controls
{
    public class PropertyGridMessageFilter : IMessageFilter
    {
        //http://www.codeproject.com/Articles/20427/Using-Message-Filters-in-NET
        //http://msdn.microsoft.com/en-us/library/system.windows.forms.iscroll.lineup.aspx
        //http://msdn.microsoft.com/en-us/library/system.windows.forms.imessagefilter.premessagefilter.aspx
        //http://www.techotopia.com/index.php/Extending_a_.NET_Control_Derived_from_an_Existing_Control#Attaching_an_Event_Handler_to_a_Dynamic_.NET_Control
        public Control Control;
        public MouseEventHandler MouseUp;
        public PropertyGridMessageFilter(Control c, MouseEventHandler meh)
        {
            this.Control = c;
            this.MouseUp = meh;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // IsDisposed is checked before Handle, because reading Handle on a disposed control
            // throws.
            if (this.Control != null && !this.Control.IsDisposed && m.HWnd == this.Control.Handle && this.MouseUp != null)
            {
                // http://msdn.microsoft.com/en-gb/library/system.windows.forms.mousebuttons.aspx
                MouseButtons aMouseButton = MouseButtons.None;
                switch (m.Msg)
                {
                    // Only these two codes are mapped, to Left and Right. Any other message leaves
                    // the value at None and is skipped.
                    case 0x0202:
                        aMouseButton = MouseButtons.Left;
                        break;
                    case 0x0205:
                        aMouseButton = MouseButtons.Right;
                        break;
                }
                if (aMouseButton != MouseButtons.None)
                {
                    // The low 16 bits of LParam give X and the high bits give Y: 0x00140032 yields
                    // X 50, Y 20.
                    MouseEventArgs e = new MouseEventArgs(aMouseButton, 1, (int)m.LParam & 0xFFFF, (int)m.LParam >> 16, 0);
                    this.MouseUp.Invoke(this.Control, e);
                }
            }
            // Returning false lets the control still receive the message.
            return false;   // return true to filter all messages
        }
    } 
}
