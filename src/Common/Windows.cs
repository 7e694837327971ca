using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Common
{
	/// <summary>
	/// The few window-system calls the controls use: scroll position of a list and tool tip delay.
	/// </summary>
	public static class Windows
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct ScrollInfo
		{
			public int cbSize;
			public int fMask;
			public int nMin;
			public int nMax;
			public int nPage;
			public int nPos;
			public int nTrackPos;
		}

		private const int SB_HORZ = 0;
		private const int SB_VERT = 1;
		private const int SIF_ALL = 0x17;

		[DllImport("user32.dll")]
		private static extern bool GetScrollInfo(IntPtr hwnd, int fnBar, ref ScrollInfo lpsi);

		/// <summary>
		/// Where the system has no such call, the list counts as scrolled to its end.
		/// </summary>
		public static ScrollInfo GetScrollInfo(Control parControl, bool parHorizontal)
		{
			ScrollInfo info = new ScrollInfo();
			info.cbSize = Marshal.SizeOf(typeof(ScrollInfo));
			info.fMask = SIF_ALL;
			try
			{
				GetScrollInfo(parControl.Handle, parHorizontal ? SB_HORZ : SB_VERT, ref info);
			}
			catch (Exception)
			{
				info = new ScrollInfo();
			}
			return info;
		}

		/// <summary>
		/// How long the tip stays shown, in ms.
		/// </summary>
		public static void SetTipDelay(ToolTip parToolTip, int parDelay)
		{
			parToolTip.AutoPopDelay = parDelay;
		}
	}
}
