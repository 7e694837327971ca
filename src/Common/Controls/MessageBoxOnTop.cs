using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// With this class it is possible to show a MessageBox OnTop. It opens a tiny topmost window outside the visible screen area and shows the MessageBox over that window.
    /// </summary>
    public static class MessageBoxOnTop
    {
        /// <summary>
        /// Shorter overloads default to an empty caption, an OK button, no icon and the first
        /// button as default.
        /// </summary>
        public static DialogResult Show(string parText) {
            return Show(parText, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }
        public static DialogResult Show(string parText, string parCaption) {
            return Show(parText, parCaption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }
        public static DialogResult Show(string parText, string parCaption, MessageBoxButtons parButtons) { 
            return Show(parText, parCaption, parButtons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }
        public static DialogResult Show(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon) { 
            return Show(parText, parCaption, parButtons, parIcon, MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Creates a 1x1 helper form for each call and owns it until the message box returns.
        /// </summary>
        public static DialogResult Show(string parText, string parCaption, MessageBoxButtons parButtons, MessageBoxIcon parIcon, MessageBoxDefaultButton parDefaultButton) {
            Form msgBoxBackgroundForm = new Form();
            // TopMost = true allows the dialog box to appear in front of the current window. If TopMost was not used and the user clicked on the parent window, the dialog box would be behind the current window.
            msgBoxBackgroundForm.Size = new Size(1,1);
            msgBoxBackgroundForm.StartPosition = FormStartPosition.Manual;
            // The helper form is positioned from the virtual screen, which spans all monitors.
            Rectangle screenRectangle = SystemInformation.VirtualScreen;
            msgBoxBackgroundForm.Location = new Point(screenRectangle.Bottom + 10, screenRectangle.Right + 10);
            msgBoxBackgroundForm.Show();
            msgBoxBackgroundForm.Focus();
            msgBoxBackgroundForm.BringToFront();
            msgBoxBackgroundForm.TopMost = true;

            // The parent window is set to msgBoxBackgroundForm, so the MessageBox stays on top.
            DialogResult result = MessageBox.Show(msgBoxBackgroundForm, parText, parCaption, parButtons, parIcon, parDefaultButton);
        
            // Disposing closes the helper window, so no stray form stays open after the dialog.
            msgBoxBackgroundForm.Dispose();

            return result;
        }
    }
}
//-- EOF MessageBoxOnTop.cs ------------------------------------------------------------------------
