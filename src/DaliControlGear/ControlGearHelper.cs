/*
 * Turns a device type byte into readable text for display. Each value from 0 to 10 has a fixed
 * name.
 */
using Common;
using DaliCommunication;
using System.Diagnostics;

namespace DaliControlGear
{
    public class ControlGearHelper

    {
        public static string GetDeviceTypeText(ValidByte deviceType)
        {
            // An invalid device type yields an empty string, so a view shows nothing rather than a
            // misleading name.
            if (deviceType.Valid)
            {
                switch (deviceType.Wert)
                {
                    case 0:
                        return ("Fluorescent lamps");
                    case 1:
                        return ("emergency lighting");
                    case 2:
                        return ("Discharge lamps");
                    case 3:
                        return ("halogen lamps");
                    case 4:
                        return ("incandescent lamps");
                    case 5:
                        return ("Converter");
                    case 6:
                        return ("Led");
                    case 7:
                        return ("Switch");
                    case 8:
                        return ("Color");
                    case 9:
                        return ("Sequencer");
                    case 10:
                        return ("Optical control");
                }
                // Any valid value above 10, such as 11 or 255, reaches this line.
                return ("Unknown");

            }
            // This empty result differs from "Unknown": the byte was never read, rather than
            // holding an unlisted value.
            return ("");
        }
    }
}
