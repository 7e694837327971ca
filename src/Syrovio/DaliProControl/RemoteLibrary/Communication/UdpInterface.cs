/*
 * Declares a three-state multicast-support enum and the delegate types for change, error and UDP
 * receive notifications. The receive handler gets the UdpChannel, the source address as a string,
 * the source port as a ushort (0 to 65535) and the data bytes.
 */
using System.Net.Sockets;
using Makaretu.Dns;
using System.Windows.Forms;
using Syrovio.DaliProControl.RemoteLibrary.Util;
using Bralatix;
using Syrovio.DaliProControl.RemoteLibrary.Model;
using System.Net.NetworkInformation;

namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    //**********************************************************************************************************

    public enum TypeSupportMulicast
    {
        /// <summary>
        /// Unknown is 0, so an unassigned TypeSupportMulicast reads Unknown rather than No.
        /// </summary>
        Unknown,
        No,
        Yes
    }
    //**********************************************************************************************************

    public delegate void ChangedEventHandler();

    //**********************************************************************************************************

    public delegate void UdpErrorEventHandler(string error);

    //**********************************************************************************************************

    public delegate void UdpReceiveEventHandler(UdpChannel parSourceUdpChannel, string parSourceIpAddress, ushort parSourcePort, byte[] parData);

    //**********************************************************************************************************
}
