/*
 * Declares slider callbacks that pass the sender plus a level as a byte (0–255) or a mired value
 * as an int.
 */
using System.Windows.Forms;

namespace JaldaRel.Controls
{
    public delegate void SliderLevelEventHandler(object sender, byte wert);
    public delegate void SliderMiredEventHandler(object sender, int wert);
}
