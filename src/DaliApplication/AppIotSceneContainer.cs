/*
 * Common.Element container for IoT scenes; its constructor only sets the inherited xmlName, name
 * and jsonName fields.
 */
namespace DaliApplication
    
{
    public class AppIotSceneContainer : Common.Element
    {
        public AppIotSceneContainer()
        {
            xmlName = "SceneContainer";
            name = "IoT Scene Container";
            jsonName = "scenes";
        }
    }
}
