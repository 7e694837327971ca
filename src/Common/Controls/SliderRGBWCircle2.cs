namespace Common.Controls
{
    /// <summary>
    /// The RGBW colour wheel (NewLib.Controls.SliderRGBWCircle) with answering change events: one
    /// with the long colour number and level, one with RGB and white apart.
    /// </summary>
    public class SliderRGBWCircle2 : NewLib.Controls.SliderRGBWCircle
    {
        public new delegate bool RgbChangeEventHandler(uint parRgb, double parCalculatedLevel);
        public delegate bool RgbWChangeEventHandler(uint parRgb, ushort parWhite, bool parExtendedMode);

        public new event RgbChangeEventHandler OnRgbChangeEventHandler;
        public event RgbWChangeEventHandler OnRgbWChangeEventHandler;

        /// <summary>
        /// Kept for the designer files that set it; the title row shows whenever Title is set.
        /// </summary>
        public bool FlagTitleExist { get; set; }

        /// <summary>
        /// parExtendedMode of the RGBW event tells whether white is in use (RgbwMode).
        /// </summary>
        protected override void OnColorChanged(double parCalculatedLevel)
        {
            base.OnColorChanged(parCalculatedLevel);
            if (OnRgbChangeEventHandler != null)
            {
                OnRgbChangeEventHandler(GetLongColorNumber(), parCalculatedLevel);
            }
            if (OnRgbWChangeEventHandler != null)
            {
                OnRgbWChangeEventHandler((uint)Rgb, (ushort)White, RgbwMode);
            }
        }
    }
}
