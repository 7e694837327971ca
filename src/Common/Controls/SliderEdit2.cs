namespace Common.Controls
{
    /// <summary>
    /// The level editor (NewLib.Controls.SliderEdit) with a value-only change event.
    /// </summary>
    public class SliderEdit2 : NewLib.Controls.SliderEdit
    {
        public delegate void SliderValueEventHandler(double parValue);

        public event SliderValueEventHandler OnValueChange;

        protected override void OnValueChanged()
        {
            base.OnValueChanged();
            if (OnValueChange != null)
            {
                OnValueChange(Value);
            }
        }
    }
}
