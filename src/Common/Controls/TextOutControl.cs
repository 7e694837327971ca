/*
 * Shows appended log-style text in a read-only, multiline TextBox that fills the control. TextOut
 * starts a new line and TextAdd continues the current one. Both, like Clear, use Invoke to run on
 * the TextBox's UI thread when called from another thread, then share DlgTextOut or DlgClear. Once
 * the text grows past MaxCharakter, the oldest characters are dropped before the next append.
 * Errors during output or clearing are swallowed, so callers never see them.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace Common.Controls
{
  public class TextOutControl : System.Windows.Forms.UserControl
  {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private TextBox text_Out;
    /// <summary>
    /// Threshold checked in DlgTextOut; with 32000 the text is trimmed once it holds more than
    /// 32000 characters.
    /// </summary>
    private int maxCharakter = 32000;
    private bool clearByClick = true;

    public TextOutControl()
    {
      // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
      InitializeComponent();
    }
      public int MaxCharakter {
          get
          {
              return maxCharakter;
          }
          set
          {
              // Values below 1000 are raised to 1000, so setting 500 stores 1000; larger values
              // are kept as given.
              if (value < 1000)
                  value = 1000;

              maxCharakter = value;
          }
      }
      public bool ClearByClick {
          get
          {
              return clearByClick; 
          }
          set
          {
              clearByClick = value;                
          }
      }
    
      private delegate void TypeDlgClear();


      public void TextOut(string s)
      {
          try
          {
              if (text_Out.InvokeRequired)
              {
                  TypeDlgTextOut m = new TypeDlgTextOut(this.DlgTextOut);
                  // Invoke blocks until the UI thread has run DlgTextOut; the true flag asks for a
                  // line break before s.
                  text_Out.Invoke(m, new object[] { s, true });
              } else
              {
                  DlgTextOut(s, true);
              }
          }
          catch
          {
              //do nothing
          }
      }

    private delegate void TypeDlgTextOut(string s, bool linefeed);
      public void TextAdd(string s)
      {
          try {
              if (text_Out.InvokeRequired) {
                  TypeDlgTextOut m = new TypeDlgTextOut(this.DlgTextOut);
                  text_Out.Invoke(m, new object[] { s, false });
              } else
              {
                  DlgTextOut(s, false);
              }
          } catch {
              //do nothing
          }
      }


      /// <summary>
      /// Trimming example: with maxCharakter 32000 and a 32010-character text, the first 16000
      /// characters are removed, leaving 16010, and s is appended after them.
      /// </summary>
      private void DlgTextOut(string s, bool linefeed)
    {
          try {
              int start;
              StringBuilder sb = new StringBuilder();
              char CR = (char)13;
              char LF = (char)10;
              
              start = text_Out.Text.Length;
              if (start > maxCharakter)
              {
                  //der Text ist zu lang
                  sb.Append(text_Out.Text);
                  sb.Remove(0, maxCharakter/2);
                  text_Out.Text = sb.ToString();
                  start = text_Out.Text.Length;
                  sb = new StringBuilder();                      
              } 

              text_Out.SelectionStart = start;
              // No CR LF is written into an empty box, so the first line has no leading blank
              // line.
              if (linefeed && start > 0)
              {
                  sb.Append(CR);
                  sb.Append(LF);
              }
              sb.Append(s);
              // Replacing the empty selection at the end inserts only the new text instead of
              // reassigning the whole Text.
              text_Out.SelectedText = sb.ToString();
          } catch {
              //do nothing
          }
    }

    private void Text_OutDoubleClick(object sender, System.EventArgs e)
    {
        // Double-clicking the box clears it only while ClearByClick is true.
        if (clearByClick)
            Clear();
    }


      public void Clear()
      {
          try {
              if (text_Out.InvokeRequired) {
                  TypeDlgClear m = new TypeDlgClear(this.DlgClear);
                  text_Out.Invoke(m);
              } else
              {
                  DlgClear();
              }
          } catch {
              //do nothing
          }
      }

    public void DlgClear()
    {
        text_Out.Text = "";
    }


    /// <summary> 
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code
    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf not mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.text_Out = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // text_Out
      // 
      this.text_Out.BackColor = System.Drawing.Color.White;
      this.text_Out.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.text_Out.Dock = System.Windows.Forms.DockStyle.Fill;
      this.text_Out.Location = new System.Drawing.Point(0, 0);
      this.text_Out.Multiline = true;
      this.text_Out.Name = "text_Out";
      this.text_Out.ReadOnly = true;
      this.text_Out.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.text_Out.Size = new System.Drawing.Size(221, 216);
      this.text_Out.TabIndex = 2;
      this.text_Out.DoubleClick += new System.EventHandler(this.Text_OutDoubleClick);
      // 
      // TextOutControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.text_Out);
      this.Name = "TextOutControl";
      this.Size = new System.Drawing.Size(221, 216);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

  }
}
