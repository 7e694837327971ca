using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Common.Controls
{
    /// <summary>
    /// A RichTextBox that can print its contents (as text, page by page, in its font).
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        int printPosition;

        public void PrintRichTextContents(PrintDocument parDocument)
        {
            printPosition = 0;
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

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            string text = Text.Substring(printPosition);
            int chars, lines;
            e.Graphics.MeasureString(text, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
            e.Graphics.DrawString(text.Substring(0, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            printPosition += chars;
            e.HasMorePages = chars > 0 && printPosition < Text.Length;
        }
    }
}
