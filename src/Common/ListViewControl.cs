/*
 * ListView with double-buffered painting, plus a check for whether the vertical scroll position is
 * at or near the bottom.
 */
using System.Windows.Forms;

namespace Common
{
	public class ListViewControl : System.Windows.Forms.ListView
	{
		public ListViewControl()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public bool IsEndShown()
		{
			bool bHorizontal = false;
			Windows.ScrollInfo siVert = Windows.GetScrollInfo(this, bHorizontal);
			// True within 20 units of the end, e.g. nPos 80, nPage 20, nMax 115 gives -15.
			return (siVert.nPos + siVert.nPage - siVert.nMax) > -20;
		}
	}
}
