using System.IO.Ports;
using System.Windows.Forms;

using Microsoft.Win32;


// namespace
namespace DaliCommunication
{
    // *** Class: DaliConsts
    public class DALIConsts
    {
        // *** Const

        // Min Address = 0
        public const byte MinAddress = 0;

        // Max Address = 63
        public const byte MaxAddress = 63;

        // Number Address = 64
        public const byte NumberAddresses = 64;

        // Min Scene = 0
        public const byte MinScene = 0;

        // Max Scene = 15
        public const byte MaxScene = 15;

        // Number Scenes = 16
        public const byte NumberScenes = 16;


        // Min Group = 0
        public const byte MinGroup = 0;

        // Max Group = 15
        public const byte MaxGroup = 15;

        // Number Group = 16
        public const byte NumberGroups = 16;


        // Mask = 0xff
        public const byte MASK = 0xff;

        // *** flag
        public const byte MaxLevel254 = 254;
    }
}
