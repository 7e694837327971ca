/*
 * Declares nested helpers for the terminal control: three private delegate signatures, two taking
 * a string and one taking nothing, and a byte-backed enum of four named command values.
 */
using Common;
using Common.Controls;
using DaliCommunication;
using DaliCommunication.Controls;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
	public partial class InputDeviceTerminalControl_v2 : UserControl
	{
		private delegate void TypeDlgUpdateAuto(string s);

		private delegate void TypeDlgUpdateInfo(string s);

		private delegate void TypeDlgUpdatePannelVisible();

		private enum DaliHigh : byte
		{
			SearchAddrHigh = 177,
			SearchAddrMid = 179,
			SearchAddrLow = 181,
			Compare = 169
		}
	}
}
