/*
 * Clears and reads memory bank 2. ClearBank2 empties the max-address and checksum labels, the lock
 * byte, the byte controls for addresses 3 to 22 and three summary labels. btn_ReadBank2_Click then
 * starts bank2.ReadBank with Bank2_Update as the callback.
 */
using System;

using DaliCommunication.Controls;
using DaliCommunication;
using Common;
using Common.Controls;


namespace DaliInputDevice.Controls
{
	public partial class InputDeviceTerminalControl_v2 : System.Windows.Forms.UserControl
	{
		private void ClearBank2()
		{
			label_Bank2_MaxAddress.Text = "";
			label_Bank2_Checksum.Text = "";
			byteControl_Bank2_LockByte.Clear();
			byteControl_Bank2_Add3.Clear();
			byteControl_Bank2_Add4.Clear();
			byteControl_Bank2_Add5.Clear();
			byteControl_Bank2_Add6.Clear();
			byteControl_Bank2_Add7.Clear();
			byteControl_Bank2_Add8.Clear();
			byteControl_Bank2_Add9.Clear();
			byteControl_Bank2_Add10.Clear();
			byteControl_Bank2_Add11.Clear();
			byteControl_Bank2_Add12.Clear();
			byteControl_Bank2_Add13.Clear();
			byteControl_Bank2_Add14.Clear();
			byteControl_Bank2_Add15.Clear();
			byteControl_Bank2_Add16.Clear();
			byteControl_Bank2_Add17.Clear();
			byteControl_Bank2_Add18.Clear();
			byteControl_Bank2_Add19.Clear();
			byteControl_Bank2_Add20.Clear();
			byteControl_Bank2_Add21.Clear();
			byteControl_Bank2_Add22.Clear();
			labelControl_Bank2Torverex_Gtin.Text = "";
			labelControl_Bank2Torverex_Serial.Text = "";
			labelControl_Bank2Torverex_ChannelSize.Text = "";
		}
		/// <summary>
		/// Clearing first keeps values from an earlier read from showing while the new read is
		/// under way.
		/// </summary>
		private void btn_ReadBank2_Click(object sender, EventArgs e)
		{
			ClearBank2();
			
			bank2.ReadBank(daliPortContainer, selector.PortMask, selector.HighByteEins, new DelegateMemoryBankResult(Bank2_Update));
		}
	}
}
