namespace DaliControlGear.Forms
{
  partial class ColorDeviceTypeSetUpChangeActionForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.button_Cancel = new System.Windows.Forms.Button();
      this.progressControl = new Common.Controls.ProgressControl();
      this.SuspendLayout();
      // 
      // button_Cancel
      // 
      this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Cancel.Location = new System.Drawing.Point(223, 61);
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = new System.Drawing.Size(151, 32);
      this.button_Cancel.TabIndex = 35;
      this.button_Cancel.Text = "Cancel";
      this.button_Cancel.UseVisualStyleBackColor = true;
      this.button_Cancel.Visible = false;
      this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
      // 
      // progressControl
      // 
      this.progressControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.progressControl.AutoUpdate = false;
      this.progressControl.BackColor = System.Drawing.Color.Transparent;
      this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
      this.progressControl.HideCancelButton = false;
      this.progressControl.Location = new System.Drawing.Point(12, 34);
      this.progressControl.Name = "progressControl";
      this.progressControl.Progress = null;
      this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
      this.progressControl.Size = new System.Drawing.Size(374, 20);
      this.progressControl.TabIndex = 36;
      this.progressControl.ValueColor = System.Drawing.Color.Lime;
      this.progressControl.Visible = false;
      // 
      // ColorDeviceTypeSetUpChangeActionForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.button_Cancel;
      this.ClientSize = new System.Drawing.Size(386, 107);
      this.ControlBox = false;
      this.Controls.Add(this.progressControl);
      this.Controls.Add(this.button_Cancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ColorDeviceTypeSetUpChangeActionForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Device Type 8 - Change";
      this.Load += new System.EventHandler(this.ColorDeviceTypeSetUpChangeActionForm_Load);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button button_Cancel;
    private Common.Controls.ProgressControl progressControl;
  }
}
