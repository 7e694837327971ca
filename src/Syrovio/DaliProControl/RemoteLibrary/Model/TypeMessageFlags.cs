/*
 * Declares TypeMessageFlags, a byte-backed [Flags] enum whose three bits use the low three bits of
 * the byte.
 */
using System;

using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    //**********************************************************************************************************

    [Flags]
    public enum TypeMessageFlags : byte
    {
        /// <summary>
        /// Nothing is 0, and the bits combine, e.g. NoConfigurationData | UnitData is 5.
        /// </summary>
        Nothing = 0,
        NoConfigurationData = 1,
        InfoIsDeviceFount = 2,
        UnitData = 4
    }
    //**********************************************************************************************************
}
