/*
 * Runs the interactive virtual wiring session on a fresh device list. The user selects units; if
 * they chose to update and a device is usable, device configuration is read. Connection data is
 * then captured, any errors are shown, and the editor opens if devices exist. Whatever the dialog
 * result, every device connection is closed and the list is destroyed at the end.
 */
namespace VirtualWiring
{
    using System.Windows.Forms;

    using Common;

    using VirtualWiring.Forms;

    /// <summary>
    /// The virtual wiring manager.
    /// </summary>
    public class VirtualWiringManager
    {
        public static void OpenDialog(Control parControl)
        {


            VirtualWiringDeviceContainer virtualWiringDevices = new VirtualWiringDeviceContainer();
            ConnectionEditItemContainer connectionEditDevices = new ConnectionEditItemContainer();
            
            VirtualWiringSelectDaliUnitForm virtualWiringSelectDaliUnitForm = new VirtualWiringSelectDaliUnitForm();
            
            virtualWiringSelectDaliUnitForm.SetData(virtualWiringDevices);

            if (virtualWiringSelectDaliUnitForm.ShowDialog() == DialogResult.OK)
            {
                // Reading the configuration is skipped unless the update flag was set and at least
                // one device is usable.
                if (virtualWiringSelectDaliUnitForm.FlagUpdateDeviceConfig && virtualWiringDevices.IsUsable)
                {
                    VirtualWiringReadForm virtualWiringReadForm =
                        new VirtualWiringReadForm();
                    if (virtualWiringReadForm != null)
                    {
                        virtualWiringReadForm.SetData(virtualWiringDevices);
                        virtualWiringReadForm.ShowDialog();
                    }
                }

                ErrorContainer errorContainer = new ErrorContainer();
                // Capture results are shown before the editor opens, whether or not any devices
                // were found.
                connectionEditDevices.Capture(virtualWiringDevices, errorContainer);
                errorContainer.OpenResultDialog(parControl, false);
                if (virtualWiringDevices.Count > 0)
                {
                    VirtualWiringEditorForm virtualWiringEditorForm = new VirtualWiringEditorForm();
                    virtualWiringEditorForm.SetData(virtualWiringDevices, connectionEditDevices);
                    virtualWiringEditorForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("No virtual wiring data exist");
                }
            }
            // This runs on every path, including a cancelled selection.
            virtualWiringDevices.CloseTcpConnection();
            virtualWiringDevices.DestroyContainer();
        }
    }
}
