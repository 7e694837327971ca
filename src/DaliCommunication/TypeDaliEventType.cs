using System;

namespace DaliCommunication
{
    /// <summary>
    /// Byte-backed, so every value must stay within 0 to 255; UnknownCommand already holds the top
    /// value.
    /// </summary>
    public enum TypeDaliEventType : byte
    {
        Nothing = 0,
        OneByte,
        Reply,
        ReplyTimeOut,
        ReplyError,
        TwoByte,
        Syrovio,
        ThreeByte,
        Flexi,
        RS232 = 10,
        RS232Reply,
        RS232TimeOut,
        RS232Any,
        Unknown = 20,
        Error,
        NoPort,
        QueryPower = 30,
        PowerOn,
        PowerOff,
        SystemFailure,
        OverVoltage = 40,
        NoOverVoltage,
        /// <summary>
        /// This implicit run ends with Gtin at 62. Adding three members here would give Gtin 65,
        /// the value of ResetTimer, and C# accepts such duplicate values without error.
        /// </summary>
        QueryVersion = 50,
        Version,
        QuerySerial,
        Serial,
        SetSerial,
        QueryFeature,
        Feature,
        SetActivateCode1,
        SetActivateCode2,
        ClearSerial,
        LedTest,
        QueryGtin,
        Gtin,
        ResetTimer = 65,
        QuerySpy = 70,
        SpyOn,
        SpyOff,
        SpyOnlySignal,
        QuerySupply = 80,
        SupplyOff,
        SupplyOn,
        SupplyGoOn,
        SupplyOnLow,
        SupplyShortCircuit = 90,
        SupplyOverload = 92,
        SupplyExternalVoltage = 94,
        SupplyOvervoltage = 95,
        SupplyUnknown = 96,
        QueryLineVoltage = 100,
        LineVoltageOn,
        LineVoltageOff,
        KnxConnect = 150,
        KnxDisconnect,
        KnxSend,
        KnxReceive,
        UdpReceiveSignal = 160,
        TraceNumber = 200,
        TraceVariable,
        SignalUdp = 202,

        Test = 240,

        UnknownCommand = 255,
    }
}
