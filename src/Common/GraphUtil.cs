/*
 * Exposes Win32 GetCursorPos, which fills the given point with the cursor position.
 */
namespace Common
{
    public class GraphUtil
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetCursorPos(ref System.Drawing.Point lpPoint);
    }
}
