/*
 * Common.Element container for IoT function ids; its constructor only sets the inherited xmlName,
 * name and jsonName fields.
 */
namespace DaliApplication
    
{
    public class AppIotFunctionIdContainer : Common.Element
    {
        public AppIotFunctionIdContainer()
        {
            xmlName = "FunctionIdContainer";
            name = "IoT Function Id Container";
            jsonName = "functionIds";
        }
    }
}
