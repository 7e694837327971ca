namespace DaliApplication.Forms
{
  partial class ApplicationOptionForm
  {
    private System.ComponentModel.IContainer components = null;
    private Common.Controls.PropertyControl propertyControl;
    private System.Windows.Forms.Button btn_Close;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.btn_Close = new System.Windows.Forms.Button();
      this.propertyControl = new Common.Controls.PropertyControl();
      this.SuspendLayout();
      //
      // btn_Close
      //
      this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Close.Location = new System.Drawing.Point(114, 300);
      this.btn_Close.Name = "btn_Close";
      this.btn_Close.Size = new System.Drawing.Size(151, 32);
      this.btn_Close.TabIndex = 3;
      this.btn_Close.Text = "Ok";
      this.btn_Close.UseVisualStyleBackColor = true;
      this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
      //
      // propertyControl
      //
      this.propertyControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.propertyControl.BackColor = System.Drawing.Color.Transparent;
      this.propertyControl.Data = null;
      this.propertyControl.FlagEditChangeItems = false;
      this.propertyControl.FlagForceReadOnly = false;
      this.propertyControl.Location = new System.Drawing.Point(-3, -1);
      this.propertyControl.Margin = new System.Windows.Forms.Padding(4);
      this.propertyControl.Name = "propertyControl";
      this.propertyControl.PropTemporaryPropertyControlText = null;
      this.propertyControl.Size = new System.Drawing.Size(389, 284);
      this.propertyControl.TabIndex = 2;
      this.propertyControl.Load += new System.EventHandler(this.propertyControl_Load);
      //
      // ApplicationOptionForm
      //
      this.AcceptButton = this.btn_Close;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(386, 344);
      this.ControlBox = false;
      this.Controls.Add(this.btn_Close);
      this.Controls.Add(this.propertyControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ApplicationOptionForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Application Option";
      this.Load += new System.EventHandler(this.ApplicationOptionForm_Load);
      this.ResumeLayout(false);
    }
  }
}
