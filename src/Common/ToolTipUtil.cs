/*
 * Configures a ToolTip to show one text on a single control, with short fixed initial and reshow
 * delays and a display time given by the caller.
 */
using System.Windows.Forms;



namespace Common
{
    // utility to handle tool tips
    public class ToolTipUtil
    {
        public static void SetToolTip(ToolTip parToolTip, Control parControl, int parDelay, string parOutput)
        {
            // When parControl is null, the tooltip is left unchanged.
            if (parControl != null)
            {
                parToolTip.AutoPopDelay = parDelay;
                parToolTip.InitialDelay = 20;
                parToolTip.ReshowDelay = 20;
                parToolTip.ShowAlways = true;

                // Clears tips on all other controls, so the ToolTip afterwards serves only
                // parControl.
                parToolTip.RemoveAll();
                parToolTip.SetToolTip(parControl, parOutput);

                Windows.SetTipDelay(parToolTip, parDelay);
            }
        }

    }
}
