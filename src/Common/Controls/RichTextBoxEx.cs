using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Common.Controls
{
	/// <summary>
	/// RichTextBox that can print its text page by page.
	/// </summary>
	public class RichTextBoxEx : RichTextBox
	{
		private int printPos;

		public void PrintRichTextContents(PrintDocument parDocument)
		{
			printPos = 0;
			parDocument.PrintPage += PrintPage;
			try
			{
				parDocument.Print();
			}
			finally
			{
				parDocument.PrintPage -= PrintPage;
			}
		}

		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			string rest = Text.Substring(printPos);
			int chars, lines;
			e.Graphics.MeasureString(rest, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
			e.Graphics.DrawString(rest.Substring(0, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
			printPos += chars;
			e.HasMorePages = chars > 0 && printPos < Text.Length;
		}
	}
}
