/*
 * A placeholder About tab that has no controls and no load logic. It only supplies its localized
 * tab title and the designer's disposal of components.
 */
using System;
using System.Windows.Forms;

namespace Common.Controls
{
  public class AboutPage_Empty : Common.Controls.AboutPage_Base
  {
    private System.ComponentModel.IContainer components;

    public AboutPage_Empty()
    {
      try
      {
        InitializeComponent();
      }
      catch
      {
      }
    }

    private void AboutPage_Empty_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// This string is the only thing the page adds to its base page.
    /// </summary>
    public override String GetTabText()
    {
      return Resource.GetString("IDS_About");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Die vom Designer benötigte Methode - nicht mit dem Code-Editor aendern.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // UserControl1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "UserControl1";
      this.Size = new System.Drawing.Size(690, 373);
      this.Load += new System.EventHandler(this.AboutPage_Empty_Load);
      this.ResumeLayout(false);
    }
  }
}
