/*
 * Declares the enums for USB change events, connection kinds, port types, I/O results, port modes
 * and port states, plus IPortClass, a disposable interface exposing a port's connection kind and
 * port type.
 */
using System;

namespace Syrovio.Port
{
    //******************************************************************************************************

    public enum TypUsbChangeEvent
    {
        None,
        Open,
        Remove,
        Insert,
        Close,
    }

    //******************************************************************************************************

    public enum ConnectionTypeEnum
    {
        UsbHid,
        NamedPipe,
    };

    //******************************************************************************************************

    public enum PortTypeEnum
    {
        None,
        SyrovioDaliProfessional,
        SyrovioDaliMagic,
        MasterRemoteControl
    };

    //******************************************************************************************************

    public interface IPortClass : IDisposable
    {
        ConnectionTypeEnum ConnectionType { get; }

        PortTypeEnum PortType { get; }
    }
    //******************************************************************************************************

    public enum IOResult
    {
        /// <summary>
        /// OK is 0, so an IOResult that was never assigned reads OK, not Error.
        /// </summary>
        OK,
        Cancel,
        Error,
        Timeout,
        NotConnected,
        NotSupportedInModeAsync,
        NotSend
    };

    //******************************************************************************************************

    public enum PortMode
    {
        /// <summary>
        /// Async is 0 and the default mode; IOResult has a NotSupportedInModeAsync member that
        /// refers to this mode.
        /// </summary>
        Async,
        Sync
    };
    //******************************************************************************************************

    public enum PortState
    {
        /// <summary>
        /// Closed is 0, so an unassigned PortState reads Closed; Unplugged is a separate third
        /// state.
        /// </summary>
        Closed,
        Open,
        Unplugged
    }
    //******************************************************************************************************

}
