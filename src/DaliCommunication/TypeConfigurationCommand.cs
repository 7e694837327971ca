/*
 * Byte-backed configuration command codes: Data through Stop are fixed at 0 to 5, and every later
 * member counts on from there, so ReadAndStart is 6 and SetDefaultLightOn is 25.
 */
using System;

namespace DaliCommunication
{
    public enum TypeConfigurationCommand : byte
    {
        Data = 0,
        Query = 1,
        Error = 2,
        Size = 3,
        QuerySize = 4,
        Stop = 5,
        ReadAndStart,
        PersistentVariable,
        PersistentVariableBlock,
        QueryPersistentVariable,
        Guid,
        QueryGuid,
        Password, QueryPassword, CheckPassword, SetPassword,
        Lock, QueryLock, GoOn, PlayState, QueryPlayState,
        ChangeConfiguration, ConfigurationRestored,
        Connection, QueryConnection,
        SetDefaultLightOn,
    }
}
