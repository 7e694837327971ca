/*
 * Carries a slider's new value as a double together with a CheckState, both stored in public
 * fields by the constructor.
 */
using System;
using System.Windows.Forms;



namespace NewLib.Controls
{
    public class SliderTuneableWhiteValueChangedEventArgs : EventArgs
    {
        public double sliderValue;
        public CheckState dontChange;

        public SliderTuneableWhiteValueChangedEventArgs(double parValue, CheckState parDontChange)
        {
            sliderValue = parValue;
            dontChange = parDontChange;
        }
    }
}
