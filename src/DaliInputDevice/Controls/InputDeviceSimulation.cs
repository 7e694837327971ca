/*
 * Hosts the button, PIR and encoder panels stacked at the same position and forwards the device
 * and channel to all three. PlugPlayType decides which single panel is visible. Setting
 * InputChannel also resets each panel's device to the channel's own device, so it overrides an
 * earlier InputDevice assignment.
 */
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceSimulation : UserControl
    {
        public InputDevice InputDevice
        {
            set
            {
                inputDeviceSimulationTypeButton.InputDevice = value;
                inputDeviceSimulationTypePir.InputDevice = value;
                inputDeviceSimulationTypeEncoder.InputDevice = value;
            }
        }

        public InputChannel InputChannel
        {
            set
            {
                inputDeviceSimulationTypeButton.InputChannel = value;
                inputDeviceSimulationTypePir.InputChannel = value;
                inputDeviceSimulationTypeEncoder.InputChannel = value;
                // A null channel also clears every panel's device, so their send handlers do
                // nothing until a new device or channel arrives.
                if (value == null)
                {
                    // remove a possible reference to the input device
                    inputDeviceSimulationTypeButton.InputDevice = null;
                    inputDeviceSimulationTypePir.InputDevice = null;
                    inputDeviceSimulationTypeEncoder.InputDevice = null;
                    return;
                }
                inputDeviceSimulationTypeButton.InputDevice = value.inputDevice;
                inputDeviceSimulationTypePir.InputDevice = value.inputDevice;
                inputDeviceSimulationTypeEncoder.InputDevice = value.inputDevice;
            }
        }

        public Common.ValidByte PlugPlayType
        {
            set
            {
                // close the part which is open
                inputDeviceSimulationTypeButton.SaveVisible = false;
                // All three are hidden first so that at most one panel is visible after the switch
                // below.
                inputDeviceSimulationTypePir.SaveVisible = false;
                inputDeviceSimulationTypeEncoder.SaveVisible = false;

                // A null value, an invalid value or any type code other than 1, 2 or 5 leaves
                // every panel hidden; for example 5 shows only the encoder panel.
                if (value != null)
                {
                    if (value.Valid)
                    {
                        switch (value.Wert)
                        {
                            case 1:
                                inputDeviceSimulationTypeButton.SaveVisible = true;
                                break;
                            case 5:
                                inputDeviceSimulationTypeEncoder.SaveVisible = true;
                                break;
                            case 2:
                                inputDeviceSimulationTypePir.SaveVisible = true;
                                break;
                        }
                    }
                }
            }
        }

        public InputDeviceSimulation()
        {
            InitializeComponent();
        }
    }
}
