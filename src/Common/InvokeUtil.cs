/*
 * Sets a control's Visible property from any thread by moving the assignment onto the control's UI
 * thread when that is needed.
 */
using System;
using System.Windows.Forms;



namespace Common
{
    public class InvokeUtil
    {
        public static void SetSaveVisible(Control parControl, bool parVisible)
        {

            // Invoke runs DlgSaveVisible on the control's owning thread and waits for it to
            // finish, and the array order must match the delegate's parameters.
            if (parControl.InvokeRequired)
            {
                TypeBoolEventHandler delegateMethod = new TypeBoolEventHandler(DlgSaveVisible);
                parControl.Invoke(delegateMethod, new Object[] {parControl , parVisible });
            }
            else
            {
                DlgSaveVisible(parControl, parVisible);
            }
        }

        private delegate void TypeBoolEventHandler(Control parControl, bool parValue);

        private static void DlgSaveVisible(Control parControl, bool parValue)
        {
            parControl.Visible = parValue;
        }
    }
}
