using System;
using System.Windows.Forms;


using DaliCommunication;
using DaliCommunication.Adapter;

using Common;

#if !__MonoCS__
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
#endif

namespace DaliControlGear.Controls
{
	public partial class ControlGearControl : System.Windows.Forms.UserControl
	{
		#region Delegate

		private delegate void TypeDlgSetDevice();
		private delegate void TypeDlgVisible(bool flag);

		#endregion Delegate

		#region Enum

		private enum SliderTyp
		{
			Level,
			Sonst
		}

		// Level-Änderungen schrittweise:
		private enum TypeDimDirection
		{
			Nothing,
			Up,
			Down
		}

		#endregion Enum
	}
}
