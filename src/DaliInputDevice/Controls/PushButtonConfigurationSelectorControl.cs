/*
 * Declares a void callback that receives a configuration id as a 16-bit unsigned value.
 */
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public delegate void ConfigurationIdChangeEventHandler(ushort configurationId);
}
