namespace JaldaRel.Controls
{
  partial class EventSliderRgbControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TrackBar trackBar_Slider_R;
    private System.Windows.Forms.Label label_Feedback;
    private System.Windows.Forms.Label label_Text;
    private System.Windows.Forms.TrackBar trackBar_Slider_G;
    private System.Windows.Forms.TrackBar trackBar_Slider_B;
    private System.Windows.Forms.Label label_Send;
    
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #region Component Designer generated code
    
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.trackBar_Slider_R = new System.Windows.Forms.TrackBar();
      this.label_Feedback = new System.Windows.Forms.Label();
      this.label_Text = new System.Windows.Forms.Label();
      this.trackBar_Slider_G = new System.Windows.Forms.TrackBar();
      this.trackBar_Slider_B = new System.Windows.Forms.TrackBar();
      this.label_Send = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider_R)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider_G)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider_B)).BeginInit();
      this.SuspendLayout();
      // 
      // trackBar_Slider_R
      // 
      this.trackBar_Slider_R.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
      this.trackBar_Slider_R.BackColor = System.Drawing.Color.Red;
      this.trackBar_Slider_R.LargeChange = 10;
      this.trackBar_Slider_R.Location = new System.Drawing.Point(0, 24);
      this.trackBar_Slider_R.Maximum = 255;
      this.trackBar_Slider_R.Name = "trackBar_Slider_R";
      this.trackBar_Slider_R.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Slider_R.Size = new System.Drawing.Size(45, 156);
      this.trackBar_Slider_R.TabIndex = 0;
      this.trackBar_Slider_R.TickFrequency = 25;
      this.trackBar_Slider_R.Scroll += new System.EventHandler(this.trackBar_Slider_Scroll_R);
      // 
      // label_Feedback
      // 
      this.label_Feedback.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
      this.label_Feedback.Location = new System.Drawing.Point(16, 184);
      this.label_Feedback.Name = "label_Feedback";
      this.label_Feedback.Size = new System.Drawing.Size(117, 20);
      this.label_Feedback.TabIndex = 2;
      this.label_Feedback.Text = "0%";
      this.label_Feedback.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label_Text
      // 
      this.label_Text.Location = new System.Drawing.Point(0, 0);
      this.label_Text.Name = "label_Text";
      this.label_Text.Size = new System.Drawing.Size(148, 21);
      this.label_Text.TabIndex = 4;
      this.label_Text.Text = "Label";
      this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // trackBar_Slider_G
      // 
      this.trackBar_Slider_G.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
      this.trackBar_Slider_G.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.trackBar_Slider_G.LargeChange = 10;
      this.trackBar_Slider_G.Location = new System.Drawing.Point(48, 24);
      this.trackBar_Slider_G.Maximum = 255;
      this.trackBar_Slider_G.Name = "trackBar_Slider_G";
      this.trackBar_Slider_G.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Slider_G.Size = new System.Drawing.Size(45, 156);
      this.trackBar_Slider_G.TabIndex = 5;
      this.trackBar_Slider_G.TickFrequency = 25;
      this.trackBar_Slider_G.Scroll += new System.EventHandler(this.trackBar_Slider_Scroll_G);
      // 
      // trackBar_Slider_B
      // 
      this.trackBar_Slider_B.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left)));
      this.trackBar_Slider_B.BackColor = System.Drawing.Color.Blue;
      this.trackBar_Slider_B.LargeChange = 10;
      this.trackBar_Slider_B.Location = new System.Drawing.Point(96, 24);
      this.trackBar_Slider_B.Maximum = 255;
      this.trackBar_Slider_B.Name = "trackBar_Slider_B";
      this.trackBar_Slider_B.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.trackBar_Slider_B.Size = new System.Drawing.Size(45, 156);
      this.trackBar_Slider_B.TabIndex = 6;
      this.trackBar_Slider_B.TickFrequency = 25;
      this.trackBar_Slider_B.Scroll += new System.EventHandler(this.trackBar_Slider_Scroll_B);
      // 
      // label_Send
      // 
      this.label_Send.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
      this.label_Send.Location = new System.Drawing.Point(16, 208);
      this.label_Send.Name = "label_Send";
      this.label_Send.Size = new System.Drawing.Size(117, 20);
      this.label_Send.TabIndex = 7;
      this.label_Send.Text = "0%";
      this.label_Send.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // EventSliderRgbControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.label_Send);
      this.Controls.Add(this.trackBar_Slider_B);
      this.Controls.Add(this.trackBar_Slider_G);
      this.Controls.Add(this.label_Text);
      this.Controls.Add(this.label_Feedback);
      this.Controls.Add(this.trackBar_Slider_R);
      this.Name = "EventSliderRgbControl";
      this.Size = new System.Drawing.Size(147, 227);
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider_R)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider_G)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Slider_B)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
