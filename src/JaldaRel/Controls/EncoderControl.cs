/*
 * Declares an encoder callback that passes its sender and a byte value (0–255).
 */
using System.Windows.Forms;

namespace JaldaRel.Controls
{
    public delegate void EncoderEventHandler(object sender, byte wert);
}
