/*
 * Collects communication type names as string constants, each value spelled exactly like its field
 * name, so callers can refer to the fields instead of literals.
 */
using System.Text;


namespace DaliApplication
{
    public class ComTypeConst	
    {
        /// <summary>
        /// Nothing is a named value of its own, not a null or empty string.
        /// </summary>
        public const string Nothing = "Nothing";
        public const string Button = "Button";
        public const string Switch = "Switch";
        public const string Encoder = "Encoder";
        public const string Slider = "Slider";
        public const string SliderLevel = "SliderLevel";
        public const string SliderMired = "SliderMired";
        public const string SliderRgb = "SliderRgb";
        public const string Presence = "Presence";

        public const string RegulationValue = "RegulationValue";
        public const string RegulationParameter = "RegulationParameter";

        public const string TimeSlider = "TimeSlider";

        public const string ButtonLevel = "ButtonLevel";
        public const string ButtonLevelRgb = "ButtonLevelRgb";
        public const string ButtonLevelRgbw = "ButtonLevelRgbw";
        public const string ButtonLevelMired = "ButtonLevelMired";
		
        public const string Level = "Level";
        public const string State = "State";

    }

}
