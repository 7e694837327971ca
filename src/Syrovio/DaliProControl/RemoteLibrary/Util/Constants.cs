/*
 * Holds a TCP communication timeout of 5000 ms, that is five seconds.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    public static class Constants
    {
        public const int TcpCommunicationTimeoutMs = 5000;
    }
}
