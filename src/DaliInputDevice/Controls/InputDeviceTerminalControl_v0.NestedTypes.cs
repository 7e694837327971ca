/*
 * Declares private nested types for the terminal control: a byte-backed enum of fixed command
 * values and three delegate signatures. Two of the delegates take a string and one takes no
 * arguments.
 */
using DaliCommunication;
using DaliInputDevice.Controls;
using System;
using System.Drawing.Text;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    #region InputDeviceTerminalControl_v0
    public partial class InputDeviceTerminalControl_v0 : UserControl
    {
        #region Eigene Variable
        /// <summary>
        /// Each member has an explicit byte value, so casting it yields that exact byte.
        /// </summary>
        private enum DaliHigh : byte
        {
            SearchAddrHigh = 0xB1,
            SearchAddrMid = 0xB3,
            SearchAddrLow = 0xB5,
            Compare = 0xA9,
        }
        delegate void TypeDlgUpdateAuto(String s);
        delegate void TypeDlgUpdateInfo(String s);
        delegate void TypeDlgUpdatePannelVisible();
        #endregion
    }
    #endregion
}
