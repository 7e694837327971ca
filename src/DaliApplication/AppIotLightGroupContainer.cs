/*
 * Common.Element container for IoT light groups; its constructor sets the inherited naming fields,
 * with jsonName "lightGroups", and turns on storeContainerInXml.
 */
namespace DaliApplication
    
{
    public class AppIotLightGroupContainer : Common.Element
    {
        public AppIotLightGroupContainer()
        {
            xmlName = "LightGroupContainer";
            name = "IoT LightGroup Container";
            jsonName = "lightGroups";
            storeContainerInXml = true;
        }    
    }
}
