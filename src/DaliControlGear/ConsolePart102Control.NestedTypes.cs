/*
 * Declares two nested helper types for the control: a byte-backed enum of DALI command codes and a
 * delegate that takes one string.
 */
using System.Windows.Forms;
using System.IO.Compression;

namespace DaliControlGear
{
    public partial class ConsolePart102Control : UserControl
    {
        enum DaliHigh : byte
        {
            SearchAddrHigh = 0xB1, SearchAddrMid = 0xB3, SearchAddrLow = 0xB5, Compare = 0xA9
        }
        delegate void TypeDlgUpdateAuto(string s);
    }
}
