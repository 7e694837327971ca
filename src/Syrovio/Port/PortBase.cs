/*
 * Holds the shared state of a device port. The derived port supplies OpenDevice and CloseDevice,
 * and callers may plug in delegates for device information, version, ping and logging. Open runs
 * opening, the information read and the version read in that order, and stops at the first result
 * other than OK. Only a fully successful Open moves the state to Open; any failure closes the
 * device again. Received data goes through CallDataReceived, which logs before raising
 * OnDataReceived, and every state change goes through SetState, which raises OnStateChanged only
 * on a real change.
 */
using System;

namespace Syrovio.Port
{
    /// <summary>
    /// Steps of a request/answer exchange written in one go (IPort.Write(PortSequence)).
    /// </summary>
    public class PortSequence
    {
    }

    /// <summary>
    /// Common part of a port: state, open/close through the delegates the derived port sets,
    /// the receive event. The derived port writes and reads the device.
    /// </summary>
    public abstract class PortBase
    {
        protected Func<IOResult> OpenDevice;
        protected Action CloseDevice;
        protected IPort Port;

        private PortState state = PortState.Closed;

        public event Action<IOResult, byte[], int> OnDataReceived;
        public event Action<PortState> OnStateChanged;

        public string FirmwareVersion
        {
            get { return FirmwareVersionMajor.ToString() + "." + FirmwareVersionMinor.ToString(); }
        }

        public int PingDelay { get; set; }
        public int FirmwareVersionMajor { get; set; }
        public int FirmwareVersionMinor { get; set; }

        public string ProtocolVersion
        {
            get { return ProtocolVersionMajor.ToString() + "." + ProtocolVersionMinor.ToString(); }
        }

        public int ProtocolVersionMajor { get; set; }
        public int ProtocolVersionMinor { get; set; }
        public PortMode Mode { get; set; }

        public PortState GetState
        {
            get { return state; }
        }

        public bool IsClosing { get; private set; }

        public Func<IOResult> ReadDeviceInformation { protected get; set; }
        public Func<IOResult> ReadDeviceCommunicationVersion { protected get; set; }
        public Func<byte[]> PingCmdCreate { protected get; set; }
        public Func<byte[], int, bool> PingCmdCheck { protected get; set; }
        public Action<IOResult, string, byte[], int> LogAdd { protected get; set; }

        public IOResult Open()
        {
            // Without an OpenDevice delegate the port reports NotConnected, and the later steps
            // are skipped.
            IOResult result = OpenDevice != null ? OpenDevice() : IOResult.NotConnected;
            if (result == IOResult.OK && ReadDeviceInformation != null)
                result = ReadDeviceInformation();
            if (result == IOResult.OK && ReadDeviceCommunicationVersion != null)
                result = ReadDeviceCommunicationVersion();
            // On failure the state stays as it was, and CloseDevice releases whatever OpenDevice
            // may already have opened.
            if (result == IOResult.OK)
                SetState(PortState.Open);
            else if (CloseDevice != null)
                CloseDevice();
            return result;
        }

        public void Close()
        {
            Close(PortState.Closed);
        }

        public void Close(PortState closingState)
        {
            // IsClosing is true while CloseDevice and the state handlers run, so code they call
            // can tell that a close is in progress. The finally block resets it even if one of
            // them throws.
            IsClosing = true;
            try
            {
                if (CloseDevice != null)
                    CloseDevice();
                SetState(closingState);
            }
            finally
            {
                IsClosing = false;
            }
        }

        public bool Available()
        {
            return state == PortState.Open;
        }

        /// <summary>
        /// Request and answer in one call: only in Sync mode, which these ports don't offer.
        /// </summary>
        public IOResult Write(byte[] dataSend, int dataSendLength, out byte[] dataReceive, out int dataReceiveLength)
        {
            dataReceive = null;
            dataReceiveLength = 0;
            return IOResult.NotSupportedInModeAsync;
        }

        public IOResult Write(PortSequence sequence2Send)
        {
            return IOResult.NotSupportedInModeAsync;
        }

        protected void CallDataReceived(IOResult result, byte[] data, int dataSize)
        {
            if (LogAdd != null)
                LogAdd(result, "Receive", data, dataSize);
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call if another thread unsubscribes.
            Action<IOResult, byte[], int> handler = OnDataReceived;
            if (handler != null)
                handler(result, data, dataSize);
        }

        private void SetState(PortState newState)
        {
            // Setting the current state again raises no event. For example, Close on an already
            // closed port is silent.
            if (state == newState)
                return;
            state = newState;
            Action<PortState> handler = OnStateChanged;
            if (handler != null)
                handler(newState);
        }
    }
}
