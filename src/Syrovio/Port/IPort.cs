/*
 * Declares IPort, the disposable contract of a communication port. Callers open and close it,
 * write raw bytes or a PortSequence, and learn of received data and state changes through two
 * events. Version numbers are exposed both as strings and as major and minor integers. The
 * device-information readers, the ping command builder and checker, and a logger are handed in
 * through set-only delegate properties.
 */
using System;

namespace Syrovio.Port
{
    #region IPort
    //******************************************************************************************************

    public interface IPort : IDisposable
    {
        event Action<IOResult, byte[], int> OnDataReceived;
        event Action<PortState> OnStateChanged;

        string FirmwareVersion { get; }

        int PingDelay { get; set; }

        int FirmwareVersionMajor
        {
            get; set;
        }

        int FirmwareVersionMinor
        {
            get; set;
        }

        string ProtocolVersion { get; }

        int ProtocolVersionMajor
        {
            get; set;
        }

        int ProtocolVersionMinor
        {
            get; set;
        }

        PortMode Mode { get; set; }

        PortState GetState { get; }

        int MaxSendSize { get; }

        /// <summary>
        /// These properties are set-only, so the delegates cannot be read back through IPort.
        /// </summary>
        Func<IOResult> ReadDeviceInformation { set; }
        Func<IOResult> ReadDeviceCommunicationVersion { set; }
        Func<byte[]> PingCmdCreate { set; }
        Func<byte[], int, bool> PingCmdCheck { set; }
        Action<IOResult, string, byte[], int> LogAdd { set; }

        IOResult Open();

        void Close();
        void Close(PortState closingState);

        bool IsConnected();

        bool Available();

        IOResult Write(byte[] bufferBytes2Send, int bytes2Send);

        /// <summary>
        /// Unlike the other Write overloads, this one also returns the reply through out
        /// parameters.
        /// </summary>
        IOResult Write(byte[] dataSend, int dataSendLength, out byte[] dataReceive, out int dataReceiveLength);

        IOResult Write(PortSequence sequence2Send);
    }
    //******************************************************************************************************
    #endregion
}
