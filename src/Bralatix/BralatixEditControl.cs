/*
 * Hosts a Bralatix editor next to a read-only line-number column and passes file, text and compile
 * requests on to that editor. Loading a file runs whole-text processing, and a static flag stops
 * the column from being rebuilt while that runs; afterwards the column is rebuilt once. Editor
 * events for text changes, scrolling, resizing and font changes rebuild the visible numbers and
 * shift the column vertically, so its rows line up with partly scrolled editor lines.
 */
using System;

using System.Windows.Forms;
using System.Drawing;


namespace Bralatix
{
    public partial class BralatixEditControl : UserControl
    {
        public BralatixEditControl()
        {
            InitializeComponent();
        }

        public string[] BralatixSourceText
        {
            get
            {
                return this.syntaxEdit.BralatixSourceText;
            }
            set
            {
                this.syntaxEdit.BralatixSourceText = value;
            }
        }

        public void LoadFile(string parPath)
        {
            // Processing runs after the load so the new text is handled as a whole, and the number
            // column is rebuilt for it.
            this.syntaxEdit.LoadFile(parPath, RichTextBoxStreamType.PlainText);
            ProcessAllLines();
        }

        /// <summary>
        /// Saves only when the user confirms with a non-empty name; the name returned is read from
        /// the dialog either way.
        /// </summary>
        public string SaveFileDlg(string parPath)
        {
            SaveFileDialog myDlg = new SaveFileDialog();
            myDlg.DefaultExt = "*.txt";
            myDlg.Filter = "TXT Files|*.txt";
            myDlg.FileName = parPath;
            if (myDlg.ShowDialog() == DialogResult.OK && myDlg.FileName.Length > 0)
            {
                SaveFile(myDlg.FileName);
            }
            return myDlg.FileName;

        }

        /// <summary>
        /// Works like SaveFileDlg: it loads only on a confirmed, non-empty name and returns the
        /// dialog's name either way.
        /// </summary>
        public string LoadFileDlg(string parPath)
        {
            OpenFileDialog myDlg = new OpenFileDialog();
            myDlg.DefaultExt = "*.txt";
            myDlg.Filter = "TXT Files|*.txt";
            myDlg.FileName = parPath;
            if (myDlg.ShowDialog() == DialogResult.OK && myDlg.FileName.Length > 0)
            {
                LoadFile(myDlg.FileName);
            }
            return myDlg.FileName;
        }

        public bool Mofified()
        {
            return syntaxEdit.Modified;
        }
        public void SaveFile(string parPath)
        {
            this.syntaxEdit.SaveFile(parPath, RichTextBoxStreamType.PlainText);
        }

        public bool Compile(BralatixData parBralatixData, ref string eventLst, ref string output, ref string dump, BRALATIX_Mode parMode, int parMaxVolatileVariableCount, int parPersitentVariableCount, int parEventListCount, int parMaxStepCount)
        {
            return  this.syntaxEdit.Compile(parBralatixData, ref eventLst, ref output, ref dump, parMode, parMaxVolatileVariableCount, parPersitentVariableCount, parEventListCount, parMaxStepCount);
        }

        /// <summary>
        /// Static, so one flag is shared by every instance of this control. While it is true,
        /// updateLineNumber does nothing, so the text events fired during whole-text processing do
        /// not rebuild the column.
        /// </summary>
        private static bool m_ProcressAllLines = false;

        public void ProcessAllLines()
        {
            // Any exception from processing is swallowed; the finally block still clears the flag
            // and rebuilds the column once.
            try
            {
                m_ProcressAllLines = true;
                this.syntaxEdit.ProcessAllLines();
            }
            catch
            {
            }
            finally
            {
                m_ProcressAllLines = false;
                updateLineNumber();
            }
        }

        // This method updates the text in the line number box.
        private void updateLineNumber()
        {
            try
            {
                if (!m_ProcressAllLines)
                {

                    Point position;
                    // Get the position of the first visible character in the richTextBox.
                    position = new Point(0, 0);
                    // Get the index of that character.
                    int startIndex = this.syntaxEdit.GetCharIndexFromPosition(position);
                    // Get the line number from the index of the first visible character.
                    int firstLine = this.syntaxEdit.GetLineFromCharIndex(startIndex);

                    // Get the position of the first character shown at the bottom of the richTextBox.
                    position.X = ClientRectangle.Width;
                    // The bottom-right corner of this control's client area, not the editor's,
                    // decides which line counts as the last one visible.
                    position.Y = ClientRectangle.Height;
                    // Get the index of that character.
                    int endIndex = this.syntaxEdit.GetCharIndexFromPosition(position);
                    // Get the line number from the index of the last visible character.
                    int lastLine = this.syntaxEdit.GetLineFromCharIndex(endIndex);

                    // Get the position of the last visible character.
                    position = this.syntaxEdit.GetPositionFromCharIndex(endIndex);

                    // Build numbers to be displayed.
                    lineNumber.Text = "";
                    // Editor lines are zero-based, so the numbers written run from firstLine+1 to
                    // lastLine+2, one extra to cover a partly shown bottom row; for firstLine 10
                    // and lastLine 24 the column shows 11 through 26.
                    for (int i = firstLine; i <= lastLine + 1; ++i)
                    {
                        this.lineNumber.Text += (i + 1);
                        this.lineNumber.Text += Environment.NewLine;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the column on every text change unless whole-text processing is running.
        /// </summary>
        private void syntaxEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.updateLineNumber();
            }
            catch
            {
            }
        }

        private void syntaxEdit_VScroll(object sender, EventArgs e)
        {
            // The top of character 0 moves up as the editor scrolls, and its remainder modulo one
            // row (font height plus one) is the offset of the partly hidden top row. With
            // character 0 at Y -40 and font height 15, -40 % 16 is -8, so the column moves up 8
            // pixels.
            int y = this.syntaxEdit.GetPositionFromCharIndex(0).Y % (this.syntaxEdit.Font.Height + 1);
            this.lineNumber.Location = new Point(0, y);
            this.updateLineNumber();
        }

        private void syntaxEdit_Resize(object sender, EventArgs e)
        {
            // A resize changes which lines fit, so the same realignment and rebuild as for a
            // scroll are run.
            this.syntaxEdit_VScroll(null, null);
        }

        private void syntaxEdit_FontChanged(object sender, EventArgs e)
        {
            // The font sets the row height used for the offset in syntaxEdit_VScroll, so the
            // column is rebuilt and then realigned.
            this.updateLineNumber();
            this.syntaxEdit_VScroll(null, null);
        }

        private void syntaxEdit_Enter(object sender, EventArgs e)
        {
        }
    }
}
