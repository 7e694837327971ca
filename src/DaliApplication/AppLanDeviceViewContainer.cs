/*
 * Declares an Element subtype that adds no members and has an empty constructor.
 */
using Common;

namespace DaliApplication
{
    public class AppLanDeviceViewContainer : Element 
    {
        public AppLanDeviceViewContainer()
        {
        }
    }
}
