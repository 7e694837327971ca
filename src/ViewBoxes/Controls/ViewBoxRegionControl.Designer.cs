using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Common.Controls;

namespace ViewBoxes.Controls
  {
  public partial class ViewBoxRegionControl : BoxControlPanel
    {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Alle verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
      {
      if( disposing && (components != null) )
        {
        components.Dispose();
        }
      base.Dispose( disposing );
      }

    #region Vom Komponenten-Designer generierter Code
    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ViewBoxRegionControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "ViewBoxRegionControl";
      this.Size = new System.Drawing.Size(109, 71);
      this.ResumeLayout(false);

    }
    #endregion
    }
  }
