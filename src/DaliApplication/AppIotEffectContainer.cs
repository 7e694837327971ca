/*
 * Common.Element container for IoT effects; its constructor only sets the inherited xmlName, name
 * and jsonName fields.
 */
namespace DaliApplication
    
{
    public class AppIotEffectContainer : Common.Element
    {
        public AppIotEffectContainer()
        {
            xmlName = "EffectContainer";
            name = "IoT Effect Container";
            jsonName = "effects";
        }
    }
}
