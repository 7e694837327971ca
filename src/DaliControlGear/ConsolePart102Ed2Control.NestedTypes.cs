/*
 * Holds nested types for the control: a private byte-backed enum of named command values, plus two
 * private delegate types, one taking an integer and one taking a string.
 */
using System;
using System.Windows.Forms;

namespace DaliControlGear
{
    public partial class ConsolePart102Ed2Control : UserControl
    {
        #region Auxiliary dali enums

        /// <summary>
        /// Byte-backed, so each member converts directly to one byte.
        /// </summary>
        private enum DaliHigh : byte
        {
            #region Public enums

            SearchAddrHigh = 177,
            SearchAddrMid = 179,
            SearchAddrLow = 181,
            Compare = 169,

            #endregion
        }

        #endregion

        #region Private delegates

        private delegate void TypeDlgSetExtFadeTimeMultiplier(int parMultiplier);

        private delegate void TypeDlgUpdateAuto(String s);

        #endregion
    }
}
