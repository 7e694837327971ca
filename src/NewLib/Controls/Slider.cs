namespace NewLib.Controls
{
    /// <summary>
    /// The colour slider of the NewLib sliders (SliderRGB, SliderTuneableWhite, SliderEdit): the
    /// same control as Common.Controls.Slider2.
    /// </summary>
    public class Slider : Common.Controls.Slider2
    {
    }
}
