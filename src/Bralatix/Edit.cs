/*
 * Subclasses RichTextBox to color source code by token. Each text change recolors the caret's
 * line, and ProcessAllLines recolors every line; both go through ProcessLine, which has the
 * Compiler analyze a line and colors each token found in its syntax list, with painting suppressed
 * meanwhile. Compile passes the current Lines and limits to the same Compiler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Bralatix {
    public class Edit: RichTextBox {
        private Compiler compiler = new Compiler();
        public bool SyntaxColor {
            get { return syntaxColor; }
            set { syntaxColor = value; }
        }        
        private bool syntaxColor = true;
        /// <summary>
        /// Static, so both flags are shared by every Edit instance rather than kept per control.
        /// </summary>
        private static bool m_bPaint = true;
        private static bool m_ProcressAllLines = false;

        public Edit(): base() {
            TextChanged += new EventHandler(TextIsChanged);
        }

        public string[] BralatixSourceText {
            get { return Lines; }
            set { Lines = value; }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m) {
            // While m_bPaint is false, message 0xf is answered with a zero result instead of
            // reaching the base control; every other message passes through.
            if (m.Msg == 0xf) {
                if (m_bPaint) {
                    base.WndProc(ref m);
                } else {
                    m.Result = IntPtr.Zero;
                }
            } else {
                base.WndProc(ref m);
            }
        }

        protected void TextIsChanged(object sender, EventArgs e) {
            // Skipped during ProcessAllLines and when the box holds no lines, since
            // Lines[lineIndex] needs at least one line.
            if (!m_ProcressAllLines && Lines.GetLength(0) != 0) {
                m_bPaint = false;
                int lineIndex = GetLineFromCharIndex(SelectionStart);
                ProcessLine(Lines[lineIndex], GetFirstCharIndexOfCurrentLine());
                m_bPaint = true;
            }
        }

        private void ProcessLine(string line, int lineStart) {
            try {
                if (syntaxColor) {
                    LineResult lineResult = new LineResult();
                    compiler.AnalyzeLine(line, ref lineResult, false);
                    int oldSelectionStart = SelectionStart;
                    for (int i = 0; i < lineResult.result.Count; i++) {
                        BRALATIX_ID sID = lineResult.result[i].id;
                        if (compiler.m_Syntax.syntaxList.ContainsKey(sID)) {
                            BRALATIX_Type sType = compiler.m_Syntax.syntaxList[sID].type;
                            Color sColor = compiler.m_Syntax.GetColor(sType);
                            // A token's start is relative to its line, so adding lineStart turns
                            // it into a character index in the whole text.
                            SelectionStart = lineStart + lineResult.result[i].start;
                            SelectionLength = lineResult.result[i].length;
                            SelectionColor = sColor;
                        }
                    }
                    // Restores the caret with an empty selection and black color so the user's
                    // next typing is neither left selected nor in a token color.
                    SelectionStart = oldSelectionStart;
                    SelectionLength = 0;
                    SelectionColor = Color.Black;
                }
            } catch {
            }
        }

        public void ProcessAllLines() {
            try {
                m_bPaint = false;
                m_ProcressAllLines = true;
                int lineStart = 0;
                compiler.m_Syntax.ClearListTemplate();
                SuspendLayout();
                foreach (string line in Lines) {
                    ProcessLine(line, lineStart);
                    // Adds one character per line break: lines "ab" and "c" start at 0 and 3.
                    lineStart += (line.Length + 1);
                }
            } catch {
            } finally {
                // Runs even after an exception, so the control repaints again and coloring on
                // TextChanged resumes.
                m_bPaint = true;
                m_ProcressAllLines = false;
                ResumeLayout();                
            }
        }
        
        public bool Compile(BralatixData parBralatixData, ref string eventLst, ref string output, ref string dump, BRALATIX_Mode parMode,
                            int parMaxVolatileVariableCount, int parPersitentVariableCount, int parEventListCount, int parMaxStepCount) {
            compiler.Mode = parMode;
            compiler.MaxVolatileVariableCount = parMaxVolatileVariableCount;
            compiler.MaxPersitentVariableCount = parPersitentVariableCount;
            compiler.MaxEventListCount = parEventListCount;
            compiler.MaxStepCount = parMaxStepCount;
            return compiler.Compile(Lines, parBralatixData, ref eventLst, ref output, ref dump);
        }
    }
}
