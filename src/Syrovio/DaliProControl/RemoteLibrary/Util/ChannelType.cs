/*
 * Declares ChannelType, where Invalid is -1, so default(ChannelType) is ButtonEvent (0), and Error
 * is 99.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    //---------------------------------------------------------------------

    public enum ChannelType
    {
        Invalid = -1,
        ButtonEvent = 0,
        LightLevel = 1,
        ColorLevel = 2,
        WhiteLevel = 3,

        Error = 99
    }
    //---------------------------------------------------------------------

}
