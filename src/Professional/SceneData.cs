


/*
 * Holds the output values of one scene (level, RGB colour and colour temperature), each paired
 * with a dontChange flag. The defaults come from Common.Const, and the copy constructor duplicates
 * all eight fields.
 */
namespace Professional
{
    public class SceneData
    {
        public double level = Common.Const.SceneDefault;
        public bool dontChangeLevel = false;
        public int red = Common.Const.Color_Red;
        public int green = Common.Const.Color_Green;
        public int blue = Common.Const.Color_Blue;
        public bool dontChangeRGB = false;
        public double colorTemperature = Common.Const.Color_Temperature;
        public bool dontChangeColorTemperature = false;
        public SceneData()
        {
        }
        public SceneData(SceneData parSd)
        {
            level = parSd.level;
            dontChangeLevel = parSd.dontChangeLevel;
            red = parSd.red;
            green = parSd.green;
            blue = parSd.blue;
            dontChangeRGB = parSd.dontChangeRGB;
            colorTemperature = parSd.colorTemperature;
            dontChangeColorTemperature = parSd.dontChangeColorTemperature;
        }
    }
} //Namespace 
