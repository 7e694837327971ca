namespace NewLib.Controls
{
  partial class SliderRGBCircle
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TextBox textBox_Color;
    private System.Windows.Forms.Label label_Color;
    private System.Windows.Forms.Label label_title;
    private System.Windows.Forms.TextBox textBox_ColorTop;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose( );
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent( )
    {
      this.textBox_Color = new System.Windows.Forms.TextBox();
      this.label_Color = new System.Windows.Forms.Label();
      this.label_title = new System.Windows.Forms.Label();
      this.textBox_ColorTop = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // textBox_Color
      // 
      this.textBox_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBox_Color.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Color.Location = new System.Drawing.Point(40, 317);
      this.textBox_Color.Name = "textBox_Color";
      this.textBox_Color.Size = new System.Drawing.Size(180, 20);
      this.textBox_Color.TabIndex = 1;
      this.textBox_Color.Text = "xxx";
      this.textBox_Color.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox_Color.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Color_KeyDown);
      // 
      // label_Color
      // 
      this.label_Color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label_Color.Location = new System.Drawing.Point(40, 3);
      this.label_Color.Name = "label_Color";
      this.label_Color.Size = new System.Drawing.Size(181, 20);
      this.label_Color.TabIndex = 2;
      this.label_Color.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // label_title
      // 
      this.label_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.label_title.BackColor = System.Drawing.Color.Transparent;
      this.label_title.Location = new System.Drawing.Point(0, 0);
      this.label_title.Name = "label_title";
      this.label_title.Size = new System.Drawing.Size(257, 23);
      this.label_title.TabIndex = 11;
      this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.label_title.Visible = false;
      // 
      // textBox_ColorTop
      // 
      this.textBox_ColorTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.textBox_ColorTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_ColorTop.Location = new System.Drawing.Point(40, 3);
      this.textBox_ColorTop.Name = "textBox_ColorTop";
      this.textBox_ColorTop.Size = new System.Drawing.Size(180, 20);
      this.textBox_ColorTop.TabIndex = 12;
      this.textBox_ColorTop.Text = "xxx";
      this.textBox_ColorTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox_ColorTop.Visible = false;
      this.textBox_ColorTop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_ColorTop_KeyDown);
      // 
      // SliderRGBCircle
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.textBox_ColorTop);
      this.Controls.Add(this.label_title);
      this.Controls.Add(this.label_Color);
      this.Controls.Add(this.textBox_Color);
      this.DoubleBuffered = true;
      this.Name = "SliderRGBCircle";
      this.Size = new System.Drawing.Size(260, 344);
      this.Load += new System.EventHandler(this.SliderRGBCircle_Load);
      this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SliderRGBCircle_MouseDoubleClick);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SliderRGBCircle_MouseDown);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SliderRGBCircle_MouseMove);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
