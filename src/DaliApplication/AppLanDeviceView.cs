/*
 * Declares an Element subtype that adds no members and has an empty constructor.
 */
using Common;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliApplication
{
    public class AppLanDeviceView : Element
    {
        public AppLanDeviceView()
        {
        }
    }
}
